/*
 * Serves a query's rows through the generic data provider. Its fields are built by
 * galvorix_VV_SEMANA_ATUALItem.CreateItemFields and read by column name through the indexer.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using COMPONENTS.Data;

namespace PROJETO.DataProviders {
public class galvorix_VV_SEMANA_ATUALDataProvider : GeneralDataProvider {

	public FieldBase this[string ColumnName] {
		get {
			return Item[ColumnName];
		}
	}



	public override Dictionary<string, FieldBase> CreateItemFields() {
		return galvorix_VV_SEMANA_ATUALItem.CreateItemFields(true);
	}




	public galvorix_VV_SEMANA_ATUALDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) { }

	


	/// <summary>
	/// GetUniqueKeyFields is null, so an empty name array yields an empty field set for the filter.
	/// </summary>
	public override string ProviderFilterExpression() {
		return GetFilterExpression(galvorix_VV_SEMANA_ATUALItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
	}
	public override string[] GetUniqueKeyFields() {
		return null;
	}
}
}

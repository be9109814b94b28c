/*
 * Data provider for the boletim table, keyed by id; its fields come from belravel_boletimItem, and
 * the indexer reads the current row's field by column name.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using COMPONENTS.Data;

namespace PROJETO.DataProviders {
public class belravel_boletimDataProvider : GeneralDataProvider {

	public FieldBase this[string ColumnName] {
		get {
			return Item[ColumnName];
		}
	}



	public override Dictionary<string, FieldBase> CreateItemFields() {
		return belravel_boletimItem.CreateItemFields(true);
	}




	public belravel_boletimDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) { }

	

	/// <summary>
	/// Only the PK_boletim index creates the id parameter; other index names leave Parameters
	/// empty.
	/// </summary>
	public override void CreateUniqueParameter() {
		Parameters.Clear();
		switch (this.IndexName) {
			case "PK_boletim":
				this.CreateParameter("id");
				break;
		}
	}

	public override void CreateParameters() {
		Parameters.Clear();
		switch (this.IndexName) {
			case "PK_boletim":
				this.CreateParameter("id");
				break;
		}
		// The base implementation runs after the id parameter is added.
		base.CreateParameters();
	}

	/// <summary>
	/// The filter is built from the id field alone.
	/// </summary>
	public override string ProviderFilterExpression() {
		return GetFilterExpression(belravel_boletimItem.CreateItemFields(false, GetUniqueKeyFields()));
	}
	public override string[] GetUniqueKeyFields() {
		return new string[] {"id"};
	}
}
}

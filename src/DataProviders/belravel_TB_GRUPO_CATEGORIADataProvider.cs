/*
 * Data provider for the TB_GRUPO_CATEGORIA table, keyed by GC_ID; it takes its field set from
 * belravel_TB_GRUPO_CATEGORIAItem and exposes the current row's fields by column name.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using COMPONENTS.Data;

namespace PROJETO.DataProviders {
public class belravel_TB_GRUPO_CATEGORIADataProvider : GeneralDataProvider {

	public FieldBase this[string ColumnName] {
		get {
			return Item[ColumnName];
		}
	}



	public override Dictionary<string, FieldBase> CreateItemFields() {
		return belravel_TB_GRUPO_CATEGORIAItem.CreateItemFields(true);
	}




	public belravel_TB_GRUPO_CATEGORIADataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) { }

	

	/// <summary>
	/// The GC_ID parameter is created only under the PK_TB_GRUPO_CATEGORIA index; any other index
	/// name leaves Parameters empty.
	/// </summary>
	public override void CreateUniqueParameter() {
		Parameters.Clear();
		switch (this.IndexName) {
			case "PK_TB_GRUPO_CATEGORIA":
				this.CreateParameter("GC_ID");
				break;
		}
	}

	public override void CreateParameters() {
		Parameters.Clear();
		switch (this.IndexName) {
			case "PK_TB_GRUPO_CATEGORIA":
				this.CreateParameter("GC_ID");
				break;
		}
		// The base implementation runs after the key parameter is added.
		base.CreateParameters();
	}

	/// <summary>
	/// The filter is built from a field set holding only GC_ID.
	/// </summary>
	public override string ProviderFilterExpression() {
		return GetFilterExpression(belravel_TB_GRUPO_CATEGORIAItem.CreateItemFields(false, GetUniqueKeyFields()));
	}
	public override string[] GetUniqueKeyFields() {
		return new string[] {"GC_ID"};
	}
}
}

/*
 * Binds the generic data provider to the boletim table. It takes the full field set from
 * galvorix_boletimItem and treats "id" as the only unique key. Key parameters and filter
 * expressions are built from that key.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;
using Telerik.Web.UI;
using System.Web.Script.Serialization;
namespace PROJETO.DataProviders
{
	public class galvorix_boletimDataProvider: GeneralDataProvider
	{
		public FieldBase this[string ColumnName] { get { return Item[ColumnName]; } }
		public override Dictionary<string, FieldBase> CreateItemFields()
		{
			return galvorix_boletimItem.CreateItemFields(true);
		}
		
		public galvorix_boletimDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name): base (BasePage, TableName, DataBaseName, IndexName, Name) {
			
		}
		
		public override void CreateUniqueParameter() {
			Parameters.Clear();
			// Only the "PK_boletim" index adds an "id" parameter. Any other IndexName leaves
			// Parameters empty after the Clear.
			switch(IndexName) {
				case "PK_boletim":
					CreateParameter(new String[] { "id" } );
					break;
			}
		}

		public override void CreateParameters() {
			Parameters.Clear();
			switch(IndexName) {
				case "PK_boletim":
					CreateParameter(new String[] { "id" } );
					break;
			}
			// Runs after the key parameter is added, so the base class sees it.
			base.CreateParameters();
			
		}
		public override string ProviderFilterExpression() {
			// Asks for a field set holding only the unique key fields, so the filter is built from
			// the single "id" field.
			return GetFilterExpression(galvorix_boletimItem.CreateItemFields(false, GetUniqueKeyFields()));
		}
		public override string[] GetUniqueKeyFields() {
			return new String[] { "id" };
		}
		
	}
}

/*
 * Data provider for TB_GRUPO_CATEGORIA keyed by GC_ID. The indexer reads columns of the current
 * item, and CreateItemFields supplies every column from galvorix_TB_GRUPO_CATEGORIAItem.
 * ProviderFilterExpression builds its filter from an item restricted to the unique key fields.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	public class galvorix_TB_GRUPO_CATEGORIADataProvider : GeneralDataProvider
	{
		public FieldBase this[string ColumnName]
		{
			get
			{
				return Item[ColumnName];
			}
		}

		public override Dictionary<string, FieldBase> CreateItemFields()
		{
			return galvorix_TB_GRUPO_CATEGORIAItem.CreateItemFields(true);
		}

		public galvorix_TB_GRUPO_CATEGORIADataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
			: base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{
		}

		public override void CreateUniqueParameter()
		{
			Parameters.Clear();
			// Only the PK_TB_GRUPO_CATEGORIA index registers GC_ID. Any other index name leaves
			// Parameters empty after the Clear.
			switch (IndexName)
			{
				case "PK_TB_GRUPO_CATEGORIA":
					CreateParameter(new string[] {
						"GC_ID"
					});
					break;
			}
		}

		///<summary>
		///This method creates the parameters necessary for all methods
		///</summary>
		public override void CreateParameters()
		{
			Parameters.Clear();
			switch (IndexName)
			{
				case "PK_TB_GRUPO_CATEGORIA":
					CreateParameter(new string[] {
						"GC_ID"
					});
					break;
			}
			// The base method runs after the GC_ID parameter is registered.
			base.CreateParameters();


		}
		
		///<summary>
		/// Extract the Where Clause from the generator
		///</summary>
		public override string ProviderFilterExpression()
		{
			return GetFilterExpression(galvorix_TB_GRUPO_CATEGORIAItem.CreateItemFields(false, GetUniqueKeyFields()));
		}

		public override string[] GetUniqueKeyFields()
		{
			return new string[]{"GC_ID"};
		}
	}
}

/*
 * Supplies a data provider whose fields come from galvorix_CONS_SALDOItem.CreateItemFields, whose
 * indexer reads columns by name from Item, and whose filter expression is built from the item
 * fields with an empty unique-key list.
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
	public class galvorix_CONS_SALDODataProvider : GeneralDataProvider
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
			return galvorix_CONS_SALDOItem.CreateItemFields(true);
		}

		public galvorix_CONS_SALDODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
			: base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{
		}
		
		///<summary>
		/// Extract the Where Clause from the generator
		///</summary>
		public override string ProviderFilterExpression()
		{
			// GetUniqueKeyFields returns null, so the fallback passes an empty array and
			// CreateItemFields gets no key columns instead of a null.
			return GetFilterExpression(galvorix_CONS_SALDOItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
		}

		public override string[] GetUniqueKeyFields()
		{
			return null;
		}
	}
}

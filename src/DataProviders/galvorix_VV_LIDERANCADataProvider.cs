/*
 * Gives a GeneralDataProvider its galvorix_VV_LIDERANCA field definitions by delegating to
 * galvorix_VV_LIDERANCAItem, and builds its filter expression from those fields.
 */
using System.Collections.Generic;



using COMPONENTS.Data;
using COMPONENTS;
using PROJETO;

using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
	public class galvorix_VV_LIDERANCADataProvider : GeneralDataProvider
	{
		public FieldBase this[string ColumnName]
		{
			get
			{
				return (FieldBase)Item[ColumnName];
				
			}
		}
		
		public override Dictionary<string, FieldBase> CreateItemFields()
		{
			return galvorix_VV_LIDERANCAItem.CreateItemFields(true);
		}

		public galvorix_VV_LIDERANCADataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{		
		}

public override string ProviderFilterExpression()
		{
			// GetUniqueKeyFields returns null, so the ?? hands CreateItemFields an empty array
			// instead.
			return GetFilterExpression(galvorix_VV_LIDERANCAItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
		}
		
		/// <summary>
		/// Returning null means this provider declares no unique key fields.
		/// </summary>
		public override string[] GetUniqueKeyFields()
		{
			return null;   
		}
	}
}

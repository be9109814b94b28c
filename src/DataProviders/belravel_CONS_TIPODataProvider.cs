/*
 * Connects a GeneralDataProvider to the belravel_CONS_TIPOItem field set, so the current item's
 * fields can be looked up by column name and filter expressions are built from that item's fields.
 */
using System;
using COMPONENTS.Data;
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
	public class belravel_CONS_TIPODataProvider : GeneralDataProvider
	{
		public FieldBase this[string ColumnName]
		{
			get
			{
				return Item[ColumnName];
			}
		}

		public override Dictionary<String, FieldBase> CreateItemFields()
		{
			return belravel_CONS_TIPOItem.CreateItemFields(true);
		}

		public belravel_CONS_TIPODataProvider(IGeneralDataProvider BasePage, String TableName, String DataBaseName, String IndexName, String Name)
			: base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{ }

		public override string ProviderFilterExpression()
		{
			// GetUniqueKeyFields returns null, so the ?? supplies an empty array and the filter
			// fields are built with no key columns.
			return GetFilterExpression(belravel_CONS_TIPOItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
		} 

		public override String[] GetUniqueKeyFields()
		{
			return null;
		}
	}
}

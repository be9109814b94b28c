/*
 * Connects a GeneralDataProvider to the belravel_VV_PONTUACAOItem field set, exposing the current
 * item's fields by column name and building filter expressions from that item's fields.
 */
using System;
using COMPONENTS.Data;
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
	public class belravel_VV_PONTUACAODataProvider : GeneralDataProvider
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
			return belravel_VV_PONTUACAOItem.CreateItemFields(true);
		}

		public belravel_VV_PONTUACAODataProvider(IGeneralDataProvider BasePage, String TableName, String DataBaseName, String IndexName, String Name)
			: base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{ }

		public override string ProviderFilterExpression()
		{
			// The null from GetUniqueKeyFields becomes an empty array, so no key columns are
			// passed when building the filter fields.
			return GetFilterExpression(belravel_VV_PONTUACAOItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
		} 

		public override String[] GetUniqueKeyFields()
		{
			return null;
		}
	}
}

/*
 * Binds the base data provider to one record layout: the Item class supplies its field
 * definitions, and the filter is built from a second field set keyed on the provider's unique-key
 * list.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using COMPONENTS.Data;
using PROJETO.DataProviders;

namespace PROJETO.DataProviders
{
	public class galvorix_CONS_TOTAL_ENVIAR_ZENVATORDataProvider : GeneralDataProvider
	{
		public override Dictionary<String, FieldBase> CreateItemFields()
		{
			return galvorix_CONS_TOTAL_ENVIAR_ZENVATORItem.CreateItemFields(true);
		}

		public galvorix_CONS_TOTAL_ENVIAR_ZENVATORDataProvider(IGeneralDataProvider BasePage, String TableName, String DataBaseName, String IndexName, String Name)
			: base(BasePage, TableName, DataBaseName, IndexName, Name) { }

		public new FieldBase this[string ColumnName]
		{
			get { return Item[ColumnName]; }
		}
		public override String ProviderFilterExpression()
		{
			// GetUniqueKeyFields returns null, so the null-coalescing step passes an empty key
			// array instead.
			return GetFilterExpression(galvorix_CONS_TOTAL_ENVIAR_ZENVATORItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
		}

		public override string[] GetUniqueKeyFields()
		{
			return null;
		}
	}
}

/*
 * Adapts the base data provider to another record layout, taking field definitions from the
 * matching Item class and reading columns through the current Item.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using COMPONENTS.Data;
using PROJETO.DataProviders;

namespace PROJETO.DataProviders
{
	public class galvorix_VV_CELULADataProvider : GeneralDataProvider
	{
		public override Dictionary<String, FieldBase> CreateItemFields()
		{
			return galvorix_VV_CELULAItem.CreateItemFields(true);
		}

		public galvorix_VV_CELULADataProvider(IGeneralDataProvider BasePage, String TableName, String DataBaseName, String IndexName, String Name)
			: base(BasePage, TableName, DataBaseName, IndexName, Name) { }

		/// <summary>
		/// Declared with new, so this indexer applies only when the provider is reached through a
		/// reference of this class type.
		/// </summary>
		public new FieldBase this[string ColumnName]
		{
			get { return Item[ColumnName]; }
		}
		public override String ProviderFilterExpression()
		{
			return GetFilterExpression(galvorix_VV_CELULAItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
		}

		public override string[] GetUniqueKeyFields()
		{
			return null;
		}
	}
}

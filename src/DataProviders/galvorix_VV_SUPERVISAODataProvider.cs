/*
 * Ties the base data provider to a third record layout: field creation and filtering build on the
 * matching Item class's field sets, column lookup reads the current Item, and no unique key fields
 * are given.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using COMPONENTS.Data;
using PROJETO.DataProviders;

namespace PROJETO.DataProviders
{
	public class galvorix_VV_SUPERVISAODataProvider : GeneralDataProvider
	{
		public override Dictionary<String, FieldBase> CreateItemFields()
		{
			return galvorix_VV_SUPERVISAOItem.CreateItemFields(true);
		}

		public galvorix_VV_SUPERVISAODataProvider(IGeneralDataProvider BasePage, String TableName, String DataBaseName, String IndexName, String Name)
			: base(BasePage, TableName, DataBaseName, IndexName, Name) { }

		public new FieldBase this[string ColumnName]
		{
			get { return Item[ColumnName]; }
		}
		public override String ProviderFilterExpression()
		{
			return GetFilterExpression(galvorix_VV_SUPERVISAOItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
		}

		/// <summary>
		/// Returning null means no key columns, and ProviderFilterExpression turns this into an
		/// empty array.
		/// </summary>
		public override string[] GetUniqueKeyFields()
		{
			return null;
		}
	}
}

/*
 * Describes a query result with three decimal totals and serves it through a data provider. The
 * item class builds its field dictionary with the static CreateItemFields, either with every
 * column or with only the requested names, and opens its DataAccessObject lazily from the stored
 * database name. The provider reuses the same static method for its own field set and for its
 * filter expression. That filter expression is built from an empty key list, because the provider
 * declares no unique key fields.
 */
using System.Collections.Generic;
using COMPONENTS.Data;
using PROJETO.DataPages;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Web;

namespace PROJETO.DataProviders
{
	public class galvorix_CONS_SOMA_TOTAL_LANCAMENTOItem : GeneralDataProviderItem
	{
		private string DataBaseName;
		private COMPONENTS.Data.DataAccessObject _Dao;
		public COMPONENTS.Data.DataAccessObject Dao
		{
			get
			{
				// The DAO is fetched on the first read and cached, so every later read returns the
				// same instance.
				if (_Dao == null)
					_Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}

		public galvorix_CONS_SOMA_TOTAL_LANCAMENTOItem(string DataBaseName)
			: this(DataBaseName, true, new string[] { })
		{
		}
		public galvorix_CONS_SOMA_TOTAL_LANCAMENTOItem(string DataBaseName, params string[] FieldNames)
			: this(DataBaseName, false, FieldNames)
		{
		}

		private galvorix_CONS_SOMA_TOTAL_LANCAMENTOItem(string DataBaseName, bool AllFields, params string[] FieldNames)
		{
			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			Dictionary<string, FieldBase> ItemFields = new Dictionary<string, FieldBase>();
			if (AllFields || Contains(FieldNames, "TotalEntrada")) ItemFields.Add("TotalEntrada", new DecimalField("TotalEntrada", "", null, true));
			if (AllFields || Contains(FieldNames, "TotalSaida")) ItemFields.Add("TotalSaida", new DecimalField("TotalSaida", "", null, true));
			if (AllFields || Contains(FieldNames, "TotalSaldo")) ItemFields.Add("TotalSaldo", new DecimalField("TotalSaldo", "", null, true));
			// When a subset is requested, the dictionary is rebuilt in the order of FieldNames. A
			// name that is not one of the three totals throws KeyNotFoundException at the lookup,
			// and a repeated name makes Add throw ArgumentException.
			if (!AllFields)
			{
				Dictionary<string, FieldBase> SelectedItemFields = new Dictionary<string, FieldBase>();
				foreach (string comp in FieldNames)
				{
					SelectedItemFields.Add(comp, ItemFields[comp]);
				}
				ItemFields = SelectedItemFields;
			}
			return ItemFields;
		}
		public override void Validate(GeneralDataProvider provider)
		{
		}
	}
	public class galvorix_CONS_SOMA_TOTAL_LANCAMENTODataProvider : GeneralDataProvider
	{
		public FieldBase this[string ColumnName]
		{
			get { return Item[ColumnName]; }
		}
		public override Dictionary<string, FieldBase> CreateItemFields()
		{
			return galvorix_CONS_SOMA_TOTAL_LANCAMENTOItem.CreateItemFields(true);
		}
		public galvorix_CONS_SOMA_TOTAL_LANCAMENTODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
			: base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{
		}

		public override string ProviderFilterExpression()
		{
			return GetFilterExpression(galvorix_CONS_SOMA_TOTAL_LANCAMENTOItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
		}

		public override string[] GetUniqueKeyFields()
		{
			return null;
		}
	}
}

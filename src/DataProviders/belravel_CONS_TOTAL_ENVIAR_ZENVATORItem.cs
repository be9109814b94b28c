/*
 * Describes the CONS_TOTAL_ENVIAR_ZENVATOR columns as an item: mesReferencia and anoReferencia as
 * longs and TotalEnviar as a decimal. A provider uses the full three-column set and filters with
 * no key fields. The item fetches its DAO lazily by database name.
 */
using COMPONENTS.Data;
using System.Collections.Generic;

namespace PROJETO.DataProviders {
	public class belravel_CONS_TOTAL_ENVIAR_ZENVATORItem : GeneralDataProviderItem
	{
		private string DataBaseName;
		private DataAccessObject _Dao;
		public DataAccessObject Dao
		{
			get
			{
				// GetDAO is called on the first read, and the cached result is reused after that.
				if(_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}
		/// <summary>
		/// Chains to the private constructor with AllFields true and no names, so all three columns
		/// are created.
		/// </summary>
		public belravel_CONS_TOTAL_ENVIAR_ZENVATORItem(string DataBaseName) : this(DataBaseName, true)
        {
		}
		public belravel_CONS_TOTAL_ENVIAR_ZENVATORItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames)
        {
		}

		private belravel_CONS_TOTAL_ENVIAR_ZENVATORItem(string DataBaseName, bool AllFields, params string[] FieldNames)
		{
			this.DataBaseName = DataBaseName;
			this.Fields = CreateItemFields(AllFields, FieldNames);
		}

		/// <summary>
		/// With AllFields false, the result holds exactly the names in FieldNames; for example,
		/// ("TotalEnviar") gives a one-key dictionary. An unknown name throws KeyNotFoundException,
		/// and a repeated name throws ArgumentException.
		/// </summary>
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			Dictionary<string, FieldBase> myFields = new Dictionary<string, FieldBase>();
			if(AllFields || Contains(FieldNames, "mesReferencia"))
				myFields.Add("mesReferencia", new LongField("mesReferencia", "", null, true));
			if(AllFields || Contains(FieldNames, "anoReferencia"))
				myFields.Add("anoReferencia", new LongField("anoReferencia", "", null, true));
			if(AllFields || Contains(FieldNames, "TotalEnviar"))
				myFields.Add("TotalEnviar", new DecimalField("TotalEnviar", "", null, true));
			if(AllFields == false)
			{
				Dictionary<string, FieldBase> tmp = new Dictionary<string, FieldBase>();
				foreach(string FieldName in FieldNames) tmp.Add(FieldName, myFields[FieldName]);
				myFields = tmp;
			}
			return myFields;
		}
		public override void Validate(GeneralDataProvider provider)
		{

		}
	}
	public class belravel_CONS_TOTAL_ENVIAR_ZENVATORDataProvider : GeneralDataProvider
	{
		public new COMPONENTS.Data.FieldBase this[string ColumnName]
		{
            get
            {
				return Item[ColumnName];
			}
		}

		public override Dictionary<string, FieldBase> CreateItemFields()
		{
			// The omitted params argument means an empty name list; AllFields true still yields
			// all three fields.
			return belravel_CONS_TOTAL_ENVIAR_ZENVATORItem.CreateItemFields(true);
		}

		public belravel_CONS_TOTAL_ENVIAR_ZENVATORDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "")
		{
		}
		public override string ProviderFilterExpression()
		{
			// A null key list becomes an empty array, so GetFilterExpression receives an empty
			// field set.
			return GetFilterExpression(belravel_CONS_TOTAL_ENVIAR_ZENVATORItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
		}
		public override string[] GetUniqueKeyFields()
		{
			return null;
		}
	}
}

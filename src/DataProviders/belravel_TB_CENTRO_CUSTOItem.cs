/*
 * Describes the TB_CENTRO_CUSTO table's columns and serves them through a data provider. The item
 * class builds field sets holding either every column or only the requested ones. The provider
 * reuses that builder both for its full item and, restricted to the CC_ID key, for its filter
 * expression. Parameters are keyed on CC_ID when the index is PK_TB_CENTRO_CUSTO.
 */
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    /// <summary>
    /// Summary description for belravel_TB_CENTRO_CUSTOItem
    /// </summary>
    public class belravel_TB_CENTRO_CUSTOItem : GeneralDataProviderItem
	{
        private string DataBaseName;
        private DataAccessObject _Dao = null;
        /// <summary>
        /// Creates the data access object from DataBaseName on first use and reuses it afterwards.
        /// </summary>
        public DataAccessObject Dao { get { if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName); return _Dao; } }

		public belravel_TB_CENTRO_CUSTOItem(string DataBaseName)
            : this(DataBaseName, true, new string[0])
		{
		}

        public belravel_TB_CENTRO_CUSTOItem(string DataBaseName, params string[] FieldNames)
            : this(DataBaseName,  false, FieldNames)
        {
        }
        
        private belravel_TB_CENTRO_CUSTOItem(string DataBaseName, bool AllFields, params string[] FieldNames)
		{
            this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}

        /// <summary>
        /// Always adds CC_ID. With AllFields false, only the listed names are kept, in FieldNames
        /// order, so asking for CC_NOME alone returns just CC_NOME without CC_ID. An unknown name
        /// throws on the dictionary lookup, and a duplicate name throws on Add.
        /// </summary>
        static public Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
            Dictionary<string, FieldBase> _Fields = new Dictionary<string, FieldBase>();
			
			_Fields.Add("CC_ID", new LongField("CC_ID", "", null, false));
			if (AllFields || Contains(FieldNames, "CC_NOME")) _Fields.Add("CC_NOME", new TextField("CC_NOME", "", null, true));
			if (AllFields || Contains(FieldNames, "Status")) _Fields.Add("Status", new BooleanField("Status", "", null, true));

			if (!AllFields)
			{
                Dictionary<string, FieldBase> _CopyFields = new Dictionary<string, FieldBase>();
				foreach (string fName in FieldNames)
					_CopyFields.Add(fName, _Fields[fName]);
				_Fields = _CopyFields;
			}

			return _Fields;
		}

		public override void Validate(GeneralDataProvider provider)
		{
		}
        
	}

    /// <summary>
    /// Summary description for belravel_TB_CENTRO_CUSTODataProvider
    /// </summary>
    public class belravel_TB_CENTRO_CUSTODataProvider : GeneralDataProvider
    {
        /// <summary>
        /// Reads a column of the current Item by name.
        /// </summary>
        public FieldBase this[string ColumnName]
        {
            get
            {
                return Item[ColumnName];
            }
        }

        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            return belravel_TB_CENTRO_CUSTOItem.CreateItemFields(true);
        }

        public belravel_TB_CENTRO_CUSTODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }

        /// <summary>
        /// Only PK_TB_CENTRO_CUSTO yields a CC_ID parameter; any other index leaves Parameters
        /// empty.
        /// </summary>
        public override void CreateUniqueParameter()
        {
            Parameters.Clear();

            switch (IndexName)
            {
                case "PK_TB_CENTRO_CUSTO":
                    CreateParameter("CC_ID");
                    break;
            }
        }

        /// <summary>
        /// Adds the same key parameter, then defers to the base implementation.
        /// </summary>
        public override void CreateParameters()
        {
            Parameters.Clear();

            switch (IndexName)
            {
				case "PK_TB_CENTRO_CUSTO":
	                CreateParameter("CC_ID");
                    break;
				default:
                    break;
            }
            
            base.CreateParameters();
        }

        /// <summary>
        /// Builds the filter from an item holding only the CC_ID field.
        /// </summary>
        public override string ProviderFilterExpression()
        {
            return GetFilterExpression(belravel_TB_CENTRO_CUSTOItem.CreateItemFields(false, GetUniqueKeyFields()));
        }

        public override string[] GetUniqueKeyFields()
        {
            return new string[] { "CC_ID" };
        }
    }
}

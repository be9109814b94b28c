/*
 * Defines the typed fields of a record with two text name columns and two integer code columns,
 * and a data provider that uses them. The item builds a dictionary of fields, either all four or
 * only the names a caller asks for, and stores it on the base class. The provider takes the full
 * set for its items and a set built from its unique key names for its filter expression.
 */
using System.Collections.Generic;
using COMPONENTS;
using COMPONENTS.Data;

namespace PROJETO.DataProviders {
    public class belravel_VV_COORDENACAOItem : GeneralDataProviderItem {

       private string DataBaseName;

       private DataAccessObject _Dao;
       public DataAccessObject Dao {
           get {
               // The data access object is created on first use from the database name given to
               // the constructor, then reused for later calls.
               if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
               return _Dao;
           }
       }

        public belravel_VV_COORDENACAOItem(string DataBaseName) : this(DataBaseName, true) {
        }

		public belravel_VV_COORDENACAOItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) {
        }

        private belravel_VV_COORDENACAOItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
			this.DataBaseName = DataBaseName;

			Fields = CreateItemFields(AllFields, FieldNames);
        }

        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
            Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();
			if (AllFields || Contains(FieldNames, "Distrito_Nome")) Fields.Add("Distrito_Nome", new TextField("Distrito_Nome", "", null, true));
			if (AllFields || Contains(FieldNames, "Distrito")) Fields.Add("Distrito", new IntegerField("Distrito", "", null, true));
			if (AllFields || Contains(FieldNames, "Coordenacao")) Fields.Add("Coordenacao", new IntegerField("Coordenacao", "", null, true));
			if (AllFields || Contains(FieldNames, "Coordenacao_Nome")) Fields.Add("Coordenacao_Nome", new TextField("Coordenacao_Nome", "", null, true));

            // For a subset, the result is rebuilt from FieldNames alone, so a name outside the
            // four throws KeyNotFoundException, and a repeated name throws ArgumentException on
            // Add.
            if (!AllFields) {
                Dictionary<string, FieldBase> FieldsSelected = new Dictionary<string, FieldBase>();
                foreach (string FieldName in FieldNames) {
					FieldsSelected.Add(FieldName, Fields[FieldName]);
                }
                Fields = FieldsSelected;
            }
            return Fields;
        }

        public override void Validate(GeneralDataProvider provider)
        {
        }
    }

    public class belravel_VV_COORDENACAODataProvider : GeneralDataProvider {

        public FieldBase this[string ColumnName]
        {
            get { return Item[ColumnName]; }
        }
        
        public override Dictionary<string, FieldBase> CreateItemFields() {
			return belravel_VV_COORDENACAOItem.CreateItemFields(true);
        }
        public belravel_VV_COORDENACAODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }
        public override string ProviderFilterExpression()
        {
            // GetUniqueKeyFields returns null here, so an empty array is passed, the selection
            // loop never runs, and the filter is built from an empty field dictionary.
            return GetFilterExpression(belravel_VV_COORDENACAOItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
        }

        public override string[] GetUniqueKeyFields() {
			return null; 
        }

    }
}

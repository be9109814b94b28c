/*
 * Item for TB_SALDO_INICAL rows with ano, valor and Mes fields, built either with every field or
 * only with named ones. It also carries a Dao for its database name that is opened on first use.
 */
using System.Collections.Generic;
using COMPONENTS;
using COMPONENTS.Data;

namespace PROJETO.DataProviders {
    /// <summary> 
    /// Classe que representa um item do provider.
    /// </summary>
    public class belravel_TB_SALDO_INICALItem : GeneralDataProviderItem {

      	private string DataBaseName;

       	private DataAccessObject _Dao;
       	public DataAccessObject Dao {
           get {
               // Created on first access from DataBaseName and cached for later reads.
               if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
               return _Dao;
           }
       	}

        public belravel_TB_SALDO_INICALItem(string DataBaseName) : this(DataBaseName, true) {
        }

		public belravel_TB_SALDO_INICALItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) {
        }

        private belravel_TB_SALDO_INICALItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
			this.DataBaseName = DataBaseName;

			Fields = CreateItemFields(AllFields, FieldNames);
        }

        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
            Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();
			// With AllFields true, FieldNames is not consulted; otherwise a field is built only
			// when its name is requested.
			if (AllFields || Contains(FieldNames, "ano")) Fields.Add("ano", new IntegerField("ano", "", null, true));
			if (AllFields || Contains(FieldNames, "valor")) Fields.Add("valor", new DecimalField("valor", "", null, true));
			if (AllFields || Contains(FieldNames, "Mes")) Fields.Add("Mes", new IntegerField("Mes", "", null, true));

            // Keeps exactly the requested fields: ("Mes","ano") yields just those two. A name
            // other than ano, valor or Mes throws KeyNotFoundException, and a repeated name makes
            // Add throw ArgumentException.
            if (!AllFields) {
                Dictionary<string, FieldBase> FieldsSelected = new Dictionary<string, FieldBase>();
                foreach (string FieldName in FieldNames) {
					FieldsSelected.Add(FieldName, Fields[FieldName]);
                }
                Fields = FieldsSelected;
            }
            return Fields;
        }

        /// <summary>
        /// No item-level checks.
        /// </summary>
        public override void Validate(GeneralDataProvider Provider) {
        }
    }
}

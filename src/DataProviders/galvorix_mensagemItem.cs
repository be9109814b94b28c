/*
 * Item for mensagem rows with the fields Data, titulo, Mensagem, Autor and Distrito, built either
 * with every field or only with the named ones. It also carries a Dao for its database name that
 * is opened on demand.
 */
using System.Collections.Generic;
using COMPONENTS;
using COMPONENTS.Data;

namespace PROJETO.DataProviders {
    public class galvorix_mensagemItem : GeneralDataProviderItem {

       private string DataBaseName;

       private DataAccessObject _Dao;
       public DataAccessObject Dao {
           get {
               // Resolved from DataBaseName on first access and cached.
               if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
               return _Dao;
           }
       }

        /// <summary>
        /// Builds all five fields.
        /// </summary>
        public galvorix_mensagemItem(string DataBaseName) : this(DataBaseName, true) {
        }

		/// <summary>
		/// Builds only the named fields; with no names the item has no fields.
		/// </summary>
		public galvorix_mensagemItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) {
        }

        private galvorix_mensagemItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
			this.DataBaseName = DataBaseName;

			Fields = CreateItemFields(AllFields, FieldNames);
        }

        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
            Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();
			if (AllFields || Contains(FieldNames, "Data")) Fields.Add("Data", new DateField("Data", "", null, true));
			if (AllFields || Contains(FieldNames, "titulo")) Fields.Add("titulo", new TextField("titulo", "", null, true));
			// Mensagem is a MemoField, while titulo and Autor are plain TextFields.
			if (AllFields || Contains(FieldNames, "Mensagem")) Fields.Add("Mensagem", new MemoField("Mensagem", "", null, true));
			if (AllFields || Contains(FieldNames, "Autor")) Fields.Add("Autor", new TextField("Autor", "", null, true));
			if (AllFields || Contains(FieldNames, "Distrito")) Fields.Add("Distrito", new IntegerField("Distrito", "", null, true));

            // A requested name outside the five throws KeyNotFoundException, and a repeated name
            // makes Add throw ArgumentException. For example, ("Data","Distrito"), the key fields,
            // yields just those two.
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

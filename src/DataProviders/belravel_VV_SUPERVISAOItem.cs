/*
 * Describes a row of the supervision source as six fields: three names stored as text and three
 * integer codes. An item is built either with every field or with only the names a caller lists.
 * Its Dao is looked up lazily for the database name given at construction.
 */
namespace PROJETO.DataProviders {
    using System.Collections.Generic;
    using COMPONENTS.Data;
    using System;
    
    
    public class belravel_VV_SUPERVISAOItem : GeneralDataProviderItem {
        
        private String DataBaseName;
        
        private DataAccessObject _Dao;
        
        /// <summary>
        /// Fetched through Utility.GetDAO on first read and cached for the item's lifetime.
        /// </summary>
        public DataAccessObject Dao {
            get {
                if ((this._Dao == null)) {
                    this._Dao = Utility.GetDAO(DataBaseName);
                }
                return this._Dao;
            }
        }

        public belravel_VV_SUPERVISAOItem(string DataBaseName) : 
                this(DataBaseName, true) {
        }
        
        /// <summary>
        /// Keeps only the listed fields, in the shape CreateItemFields returns when AllFields is
        /// false.
        /// </summary>
        public belravel_VV_SUPERVISAOItem(string DataBaseName, params string[] FieldNames) : 
                this(DataBaseName, false, FieldNames) {
        }
        
        private belravel_VV_SUPERVISAOItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
            this.DataBaseName = DataBaseName;
            this.Fields = CreateItemFields(AllFields, FieldNames);
        }
        
        /// <summary>
        /// Each field is added when AllFields is true or its name is in FieldNames, and new field
        /// objects are created on each call.
        /// </summary>
        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
            Dictionary<string, FieldBase> objFields = new Dictionary<string, FieldBase>();
            // FIELD Distrito_Nome
            if ((AllFields || Contains(FieldNames, "Distrito_Nome"))) {
                objFields.Add("Distrito_Nome", new TextField("Distrito_Nome", "", null, true));
            }
            // FIELD Distrito
            if ((AllFields || Contains(FieldNames, "Distrito"))) {
                objFields.Add("Distrito", new IntegerField("Distrito", "", null, true));
            }
            // FIELD Coordenacao
            if ((AllFields || Contains(FieldNames, "Coordenacao"))) {
                objFields.Add("Coordenacao", new IntegerField("Coordenacao", "", null, true));
            }
            // FIELD Coordenacao_Nome
            if ((AllFields || Contains(FieldNames, "Coordenacao_Nome"))) {
                objFields.Add("Coordenacao_Nome", new TextField("Coordenacao_Nome", "", null, true));
            }
            // FIELD Supervisao
            if ((AllFields || Contains(FieldNames, "Supervisao"))) {
                objFields.Add("Supervisao", new IntegerField("Supervisao", "", null, true));
            }
            // FIELD Supervisao_Nome
            if ((AllFields || Contains(FieldNames, "Supervisao_Nome"))) {
                objFields.Add("Supervisao_Nome", new TextField("Supervisao_Nome", "", null, true));
            }
            // For a selection, the dictionary is rebuilt from FieldNames alone, so the result
            // holds exactly the requested names: ("Supervisao", "Distrito") yields those two
            // fields. A name not among the six throws KeyNotFoundException, and a repeated name
            // throws ArgumentException from Add.
            if ((AllFields == false)) {
                Dictionary<string, FieldBase> objSelFields = new Dictionary<string, FieldBase>();
                foreach (string FieldName in FieldNames) {
                    objSelFields.Add(FieldName, objFields[FieldName]);
                }
                objFields = objSelFields;
            }
            return objFields;
        }
        
        public override void Validate(GeneralDataProvider provider) {
        }
    }
}

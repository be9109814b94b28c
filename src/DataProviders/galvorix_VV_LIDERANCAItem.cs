namespace PROJETO.DataProviders {
    using System.Collections.Generic;
    using COMPONENTS.Data;
    using System;
    
    
    /// <summary>
    /// Item holding the fields of VV_LIDERANCA, built either with every field or with a chosen
    /// subset.
    /// </summary>
    public class galvorix_VV_LIDERANCAItem : GeneralDataProviderItem {
        
        private String DataBaseName;
        
        private DataAccessObject _Dao;
        
        /// <summary>
        /// The DAO is resolved from DataBaseName on first read and cached for the item's lifetime.
        /// </summary>
        public DataAccessObject Dao {
            get {
                if ((this._Dao == null)) {
                    this._Dao = Utility.GetDAO(DataBaseName);
                }
                return this._Dao;
            }
        }

        public galvorix_VV_LIDERANCAItem(string DataBaseName) : 
                this(DataBaseName, true) {
        }
        
        /// <summary>
        /// Only the named fields survive, in the order given. "id" is kept only if it is named.
        /// </summary>
        public galvorix_VV_LIDERANCAItem(string DataBaseName, params string[] FieldNames) : 
                this(DataBaseName, false, FieldNames) {
        }
        
        private galvorix_VV_LIDERANCAItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
            this.DataBaseName = DataBaseName;
            this.Fields = CreateItemFields(AllFields, FieldNames);
        }
        
        /// <summary>
        /// Each field is added when AllFields is true or its name is requested. The one exception
        /// is "id", which is always added before the subset step.
        /// </summary>
        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
            Dictionary<string, FieldBase> objFields = new Dictionary<string, FieldBase>();
            // FIELD Funcao
            if ((AllFields || Contains(FieldNames, "Funcao"))) {
                objFields.Add("Funcao", new TextField("Funcao", "", null, true));
            }
            // FIELD Nome
            if ((AllFields || Contains(FieldNames, "Nome"))) {
                objFields.Add("Nome", new TextField("Nome", "", null, true));
            }
            // FIELD Nascimento
            if ((AllFields || Contains(FieldNames, "Nascimento"))) {
                objFields.Add("Nascimento", new DateField("Nascimento", "", null, true));
            }
            // FIELD RolMembro
            if ((AllFields || Contains(FieldNames, "RolMembro"))) {
                objFields.Add("RolMembro", new IntegerField("RolMembro", "", null, true));
            }
            // FIELD Email
            if ((AllFields || Contains(FieldNames, "Email"))) {
                objFields.Add("Email", new TextField("Email", "", null, true));
            }
            // FIELD Celula
            if ((AllFields || Contains(FieldNames, "Celula"))) {
                objFields.Add("Celula", new IntegerField("Celula", "", null, true));
            }
            // FIELD CriadoEm
            if ((AllFields || Contains(FieldNames, "CriadoEm"))) {
                objFields.Add("CriadoEm", new DateField("CriadoEm", "", null, true));
            }
            // FIELD CriadoPor
            if ((AllFields || Contains(FieldNames, "CriadoPor"))) {
                objFields.Add("CriadoPor", new TextField("CriadoPor", "", null, true));
            }
            // FIELD AtualizadoEm
            if ((AllFields || Contains(FieldNames, "AtualizadoEm"))) {
                objFields.Add("AtualizadoEm", new DateField("AtualizadoEm", "", null, true));
            }
            // FIELD AtualizadoPor
            if ((AllFields || Contains(FieldNames, "AtualizadoPor"))) {
                objFields.Add("AtualizadoPor", new TextField("AtualizadoPor", "", null, true));
            }
            // FIELD Sexo
            if ((AllFields || Contains(FieldNames, "Sexo"))) {
                objFields.Add("Sexo", new TextField("Sexo", "", null, true));
            }
            // FIELD Distrito
            if ((AllFields || Contains(FieldNames, "Distrito"))) {
                objFields.Add("Distrito", new IntegerField("Distrito", "", null, true));
            }
            // FIELD Coordenacao
            if ((AllFields || Contains(FieldNames, "Coordenacao"))) {
                objFields.Add("Coordenacao", new IntegerField("Coordenacao", "", null, true));
            }
            // FIELD Supervisao
            if ((AllFields || Contains(FieldNames, "Supervisao"))) {
                objFields.Add("Supervisao", new IntegerField("Supervisao", "", null, true));
            }
            // "id" is added with no name check and with false as its last argument, unlike every
            // other field. With AllFields true it is always present. With a subset it survives
            // only if FieldNames names it.
            objFields.Add("id", new IntegerField("id", "", null, false));
            // FIELD foto
            if ((AllFields || Contains(FieldNames, "foto"))) {
                objFields.Add("foto", new TextField("foto", "", null, true));
            }
            // FIELD Igreja
            if ((AllFields || Contains(FieldNames, "Igreja"))) {
                objFields.Add("Igreja", new TextField("Igreja", "", null, true));
            }
            // FIELD Nucleo
            if ((AllFields || Contains(FieldNames, "Nucleo"))) {
                // Nucleo and idTurma are created as LongField, while the other numeric keys here
                // are IntegerField.
                objFields.Add("Nucleo", new LongField("Nucleo", "", null, true));
            }
            // FIELD idTurma
            if ((AllFields || Contains(FieldNames, "idTurma"))) {
                objFields.Add("idTurma", new LongField("idTurma", "", null, true));
            }
            // FIELD Distrito_Nome
            if ((AllFields || Contains(FieldNames, "Distrito_Nome"))) {
                objFields.Add("Distrito_Nome", new TextField("Distrito_Nome", "", null, true));
            }
            // FIELD Coordenacao_Nome
            if ((AllFields || Contains(FieldNames, "Coordenacao_Nome"))) {
                objFields.Add("Coordenacao_Nome", new TextField("Coordenacao_Nome", "", null, true));
            }
            // FIELD Supervisao_Nome
            if ((AllFields || Contains(FieldNames, "Supervisao_Nome"))) {
                objFields.Add("Supervisao_Nome", new TextField("Supervisao_Nome", "", null, true));
            }
            // FIELD CelulaNome
            if ((AllFields || Contains(FieldNames, "CelulaNome"))) {
                objFields.Add("CelulaNome", new TextField("CelulaNome", "", null, true));
            }
            // For a subset, the result is rebuilt in FieldNames order, which drops the
            // unconditional "id" unless it was requested. An unknown name throws
            // KeyNotFoundException and a repeated name throws ArgumentException. An empty
            // FieldNames gives an empty dictionary.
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

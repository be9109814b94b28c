/*
 * Describes one course-enrolment row as typed fields covering identifiers, course and member data,
 * status and grading text, and payment details. Each constructor chooses between every field and a
 * named subset, and both go through CreateItemFields. The Dao is looked up lazily from the
 * database name stored at construction.
 */
namespace PROJETO.DataProviders {
    using System.Collections.Generic;
    using COMPONENTS.Data;
    using System;
    
    
    public class galvorix_inscritosCursosItem : GeneralDataProviderItem {
        
        private String DataBaseName;
        
        private DataAccessObject _Dao;
        
        /// <summary>
        /// Resolved with Utility.GetDAO on first read and reused afterwards. It relies on
        /// DataBaseName, which the private constructor sets.
        /// </summary>
        public DataAccessObject Dao {
            get {
                if ((this._Dao == null)) {
                    this._Dao = Utility.GetDAO(DataBaseName);
                }
                return this._Dao;
            }
        }

        /// <summary>
        /// Builds an item carrying all twenty-two fields.
        /// </summary>
        public galvorix_inscritosCursosItem(string DataBaseName) : 
                this(DataBaseName, true) {
        }
        
        /// <summary>
        /// Builds an item carrying only the listed fields; an unknown name makes construction throw
        /// KeyNotFoundException.
        /// </summary>
        public galvorix_inscritosCursosItem(string DataBaseName, params string[] FieldNames) : 
                this(DataBaseName, false, FieldNames) {
        }
        
        /// <summary>
        /// DataBaseName is stored before the fields are built; the Dao property reads it later.
        /// </summary>
        private galvorix_inscritosCursosItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
            this.DataBaseName = DataBaseName;
            this.Fields = CreateItemFields(AllFields, FieldNames);
        }
        
        /// <summary>
        /// Fields are added in table order, and each of the twenty-one optional ones only when
        /// AllFields is true or its name is in FieldNames. idTurma and codigoCurso are LongField,
        /// RolMembro is IntegerField and valor_pago is DecimalField. The four date columns
        /// (DataCurso, Nascimento, CreatedAt and data_pagamento) use DateField.
        /// </summary>
        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
            Dictionary<string, FieldBase> objFields = new Dictionary<string, FieldBase>();
            // id is added unconditionally and is the only field created with false as its last
            // argument, so with AllFields true it is always present.
            objFields.Add("id", new IntegerField("id", "", null, false));
            // FIELD idTurma
            if ((AllFields || Contains(FieldNames, "idTurma"))) {
                objFields.Add("idTurma", new LongField("idTurma", "", null, true));
            }
            // FIELD codigoCurso
            if ((AllFields || Contains(FieldNames, "codigoCurso"))) {
                objFields.Add("codigoCurso", new LongField("codigoCurso", "", null, true));
            }
            // FIELD Curso
            if ((AllFields || Contains(FieldNames, "Curso"))) {
                objFields.Add("Curso", new TextField("Curso", "", null, true));
            }
            // FIELD DataCurso
            if ((AllFields || Contains(FieldNames, "DataCurso"))) {
                objFields.Add("DataCurso", new DateField("DataCurso", "", null, true));
            }
            // FIELD Documento
            if ((AllFields || Contains(FieldNames, "Documento"))) {
                objFields.Add("Documento", new TextField("Documento", "", null, true));
            }
            // FIELD RolMembro
            if ((AllFields || Contains(FieldNames, "RolMembro"))) {
                objFields.Add("RolMembro", new IntegerField("RolMembro", "", null, true));
            }
            // FIELD Nome
            if ((AllFields || Contains(FieldNames, "Nome"))) {
                objFields.Add("Nome", new TextField("Nome", "", null, true));
            }
            // FIELD Nascimento
            if ((AllFields || Contains(FieldNames, "Nascimento"))) {
                objFields.Add("Nascimento", new DateField("Nascimento", "", null, true));
            }
            // FIELD Contato
            if ((AllFields || Contains(FieldNames, "Contato"))) {
                objFields.Add("Contato", new TextField("Contato", "", null, true));
            }
            // FIELD Email
            if ((AllFields || Contains(FieldNames, "Email"))) {
                objFields.Add("Email", new TextField("Email", "", null, true));
            }
            // FIELD Igreja
            if ((AllFields || Contains(FieldNames, "Igreja"))) {
                objFields.Add("Igreja", new TextField("Igreja", "", null, true));
            }
            // FIELD Status
            if ((AllFields || Contains(FieldNames, "Status"))) {
                objFields.Add("Status", new TextField("Status", "", null, true));
            }
            // FIELD Nota
            if ((AllFields || Contains(FieldNames, "Nota"))) {
                objFields.Add("Nota", new TextField("Nota", "", null, true));
            }
            // FIELD Frequencia
            if ((AllFields || Contains(FieldNames, "Frequencia"))) {
                objFields.Add("Frequencia", new TextField("Frequencia", "", null, true));
            }
            // FIELD Situacao
            if ((AllFields || Contains(FieldNames, "Situacao"))) {
                objFields.Add("Situacao", new TextField("Situacao", "", null, true));
            }
            // FIELD CreatedAt
            if ((AllFields || Contains(FieldNames, "CreatedAt"))) {
                objFields.Add("CreatedAt", new DateField("CreatedAt", "", null, true));
            }
            // FIELD CriadoPor
            if ((AllFields || Contains(FieldNames, "CriadoPor"))) {
                objFields.Add("CriadoPor", new TextField("CriadoPor", "", null, true));
            }
            // FIELD valor_pago
            if ((AllFields || Contains(FieldNames, "valor_pago"))) {
                objFields.Add("valor_pago", new DecimalField("valor_pago", "", null, true));
            }
            // FIELD data_pagamento
            if ((AllFields || Contains(FieldNames, "data_pagamento"))) {
                objFields.Add("data_pagamento", new DateField("data_pagamento", "", null, true));
            }
            // FIELD forma_pagamento
            if ((AllFields || Contains(FieldNames, "forma_pagamento"))) {
                objFields.Add("forma_pagamento", new TextField("forma_pagamento", "", null, true));
            }
            // FIELD participante
            if ((AllFields || Contains(FieldNames, "participante"))) {
                objFields.Add("participante", new TextField("participante", "", null, true));
            }
            // For a subset, the result is rebuilt from FieldNames, so id survives only when it is
            // named. ("codigoCurso", "Documento", "RolMembro") gives three fields and no id, while
            // adding "id" to that list gives four. A repeated name throws ArgumentException from
            // Add.
            if ((AllFields == false)) {
                Dictionary<string, FieldBase> objSelFields = new Dictionary<string, FieldBase>();
                foreach (string FieldName in FieldNames) {
                    // A name outside the twenty-two throws KeyNotFoundException from this indexer.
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

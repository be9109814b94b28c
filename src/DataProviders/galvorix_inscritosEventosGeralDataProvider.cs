/*
 * Describes the rows of "inscritosEventosGeral": the record key "id" plus event, person, church,
 * status and payment columns. The item builds its field map from either all columns or a named
 * subset, and creates its DAO on first use. The data provider chooses its query parameters by
 * IndexName: "NK_inscritosEventosGeralIdUnico" uses id, and "PK_inscritosEventosGeral" uses
 * idEvento, RolMembro and Documento. Those three columns are also the unique key used to build the
 * provider's filter expression.
 */
using System.Collections.Generic;
using System.Web;

using COMPONENTS;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class galvorix_inscritosEventosGeralItem : GeneralDataProviderItem
    {
        string DataBaseName;

        private COMPONENTS.Data.DataAccessObject _Dao;
        /// <summary>
        /// Created on the first read through Utility.GetDAO for the stored database name, then
        /// cached.
        /// </summary>
        public COMPONENTS.Data.DataAccessObject Dao
        {
            get
            {
                if (_Dao == null)
                    _Dao = Utility.GetDAO(DataBaseName);
                return _Dao;
            }
        }

        /// <summary>
        /// Includes every column, id among them.
        /// </summary>
        public galvorix_inscritosEventosGeralItem(string DataBaseName)
            : this(DataBaseName, true)
        {
        }

        public galvorix_inscritosEventosGeralItem(string DataBaseName, params string[] FieldNames)
            : this(DataBaseName, false, FieldNames)
        {
        }


        private galvorix_inscritosEventosGeralItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
            this.Fields = CreateItemFields(AllFields, FieldNames);
        }


        /// <summary>
        /// "id" is added before the checks, with false as its last argument where every other
        /// column has true. Without AllFields, only the names in FieldNames are kept, so id is
        /// dropped unless named. For example, ("idEvento","RolMembro","Documento") first builds id
        /// plus those three columns, then returns only the three. An unknown name throws
        /// KeyNotFoundException, and a repeated name throws ArgumentException.
        /// </summary>
        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            Dictionary<string, FieldBase> FieldsNames = new Dictionary<string, FieldBase>();

            FieldsNames.Add("id", new COMPONENTS.Data.IntegerField("id", "", null, false));
            if (AllFields || Contains(FieldNames, "idEvento"))
                FieldsNames.Add("idEvento", new COMPONENTS.Data.IntegerField("idEvento", "", null, true));
            if (AllFields || Contains(FieldNames, "Evento"))
                FieldsNames.Add("Evento", new COMPONENTS.Data.MemoField("Evento", "", null, true));
            if (AllFields || Contains(FieldNames, "Identificador"))
                FieldsNames.Add("Identificador", new COMPONENTS.Data.TextField("Identificador", "", null, true));
            if (AllFields || Contains(FieldNames, "Nome"))
                FieldsNames.Add("Nome", new COMPONENTS.Data.TextField("Nome", "", null, true));
            // Nascimento, CreatedAt and data_pagamento are the date columns; valor_pago is the
            // only DecimalField.
            if (AllFields || Contains(FieldNames, "Nascimento"))
                FieldsNames.Add("Nascimento", new COMPONENTS.Data.DateField("Nascimento", "", null, true));
            if (AllFields || Contains(FieldNames, "Contato"))
                FieldsNames.Add("Contato", new COMPONENTS.Data.TextField("Contato", "", null, true));
            if (AllFields || Contains(FieldNames, "Email"))
                FieldsNames.Add("Email", new COMPONENTS.Data.TextField("Email", "", null, true));
            if (AllFields || Contains(FieldNames, "Igreja"))
                FieldsNames.Add("Igreja", new COMPONENTS.Data.TextField("Igreja", "", null, true));
            if (AllFields || Contains(FieldNames, "Status"))
                FieldsNames.Add("Status", new COMPONENTS.Data.TextField("Status", "", null, true));
            if (AllFields || Contains(FieldNames, "RolMembro"))
                FieldsNames.Add("RolMembro", new COMPONENTS.Data.IntegerField("RolMembro", "", null, true));
            if (AllFields || Contains(FieldNames, "CreatedAt"))
                FieldsNames.Add("CreatedAt", new COMPONENTS.Data.DateField("CreatedAt", "", null, true));
            if (AllFields || Contains(FieldNames, "Distrito"))
                FieldsNames.Add("Distrito", new COMPONENTS.Data.IntegerField("Distrito", "", null, true));
            if (AllFields || Contains(FieldNames, "participante"))
                FieldsNames.Add("participante", new COMPONENTS.Data.TextField("participante", "", null, true));
            if (AllFields || Contains(FieldNames, "Documento"))
                FieldsNames.Add("Documento", new COMPONENTS.Data.TextField("Documento", "", null, true));
            if (AllFields || Contains(FieldNames, "valor_pago"))
                FieldsNames.Add("valor_pago", new COMPONENTS.Data.DecimalField("valor_pago", "", null, true));
            if (AllFields || Contains(FieldNames, "forma_pagamento"))
                FieldsNames.Add("forma_pagamento", new COMPONENTS.Data.TextField("forma_pagamento", "", null, true));
            if (AllFields || Contains(FieldNames, "data_pagamento"))
                FieldsNames.Add("data_pagamento", new COMPONENTS.Data.DateField("data_pagamento", "", null, true));

            if (!AllFields)
            {
                Dictionary<string, FieldBase> aFields = new Dictionary<string, FieldBase>();
                foreach (string FieldName in FieldNames)
                    aFields.Add(FieldName, FieldsNames[FieldName]);
                FieldsNames = aFields;
            }

            return FieldsNames;
        }

        public override void Validate(GeneralDataProvider provider)
        {
        }
    }
    public class galvorix_inscritosEventosGeralDataProvider : GeneralDataProvider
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
            return galvorix_inscritosEventosGeralItem.CreateItemFields(true);
        }

        public galvorix_inscritosEventosGeralDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }

#pragma warning disable

        /// <summary>
        /// Parameters is cleared first, so an IndexName matching neither case leaves no parameters.
        /// The primary-key case adds its three columns in the same order as GetUniqueKeyFields.
        /// </summary>
        public override void CreateUniqueParameter()
        {
            Parameters.Clear();
            switch (IndexName)
            {
                case "NK_inscritosEventosGeralIdUnico":
                    CreateParameter("id");
                    break;
                case "PK_inscritosEventosGeral":
                    CreateParameter("idEvento");
                    CreateParameter("RolMembro");
                    CreateParameter("Documento");
                    break;
            }
        }
#pragma warning restore            

        /// <summary>
        /// Adds the index's own parameters first and then lets the base add its own; an unmatched
        /// IndexName contributes nothing here.
        /// </summary>
        public override void CreateParameters()
        {
            Parameters.Clear();
            switch (IndexName)
            {
                case "NK_inscritosEventosGeralIdUnico":
                    CreateParameter("id");
                    break;
                case "PK_inscritosEventosGeral":
                    CreateParameter("idEvento");
                    CreateParameter("RolMembro");
                    CreateParameter("Documento");
                    break;
            }
            base.CreateParameters();
        }
        /// <summary>
        /// Builds fields only for idEvento, RolMembro and Documento, and passes them to
        /// GetFilterExpression, so id takes no part in the filter.
        /// </summary>
        public override string ProviderFilterExpression()
        {
            return GetFilterExpression(galvorix_inscritosEventosGeralItem.CreateItemFields(false, GetUniqueKeyFields()));
        }
        public override string[] GetUniqueKeyFields()
        {
            // These names must exist in CreateItemFields, or the subset lookup in
            // ProviderFilterExpression throws.
            return new string[] { "idEvento","RolMembro","Documento" };
        }
    }
}

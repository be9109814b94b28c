/*
 * Describes one cordenacao row as a named dictionary of typed fields: two integer key columns, a
 * name, audit dates and users, and a boolean Status. Callers can build either every column or just
 * a chosen subset through the public constructors. The static CreateItemFields performs the
 * selection; the data provider also calls it directly, for instance with only the two key names to
 * build its filter. The DAO is fetched by database name on first use and cached.
 */
namespace PROJETO.DataProviders {
    
    
    // In this class use the FieldNames String constructor to add only needed fields
    // try to use less fields as possible in the database queries
    public class galvorix_cordenacaoItem : GeneralDataProviderItem
    {
        #region DataAccessObject
        /// <summary>
        /// Read only when Dao is first accessed.
        /// </summary>
        private string DataBaseName;

        private COMPONENTS.Data.DataAccessObject _Dao;
        /// <summary>
        /// Created on the first get and cached for this item's lifetime.
        /// </summary>
        public COMPONENTS.Data.DataAccessObject Dao
        {
            get
            {
                if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
                return _Dao;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Builds all eight columns.
        /// </summary>
        public galvorix_cordenacaoItem(string DataBaseName) : 
                this(DataBaseName, true)
        {
        }

        /// <summary>
        /// Builds only the listed columns; each name must be declared here and appear at most once.
        /// </summary>
        public galvorix_cordenacaoItem(string DataBaseName, params string[] FieldNames)
            :
            this(DataBaseName, false, FieldNames)
        {
        }

        /// <summary>
        /// The shared path for both public constructors: stores the database name, then builds
        /// Fields.
        /// </summary>
        private galvorix_cordenacaoItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
            this.Fields = CreateItemFields(AllFields, FieldNames);
        }
        #endregion

        #region CreateItemFields
        /// <summary>
        /// Creates each declared column that is requested, or all eight when AllFields is true.
        /// When AllFields is false it keeps only the names in FieldNames. The provider's call with
        /// ("Coordenacao", "Distrito") yields two IntegerFields. An undeclared name throws
        /// KeyNotFoundException at fields[FieldName]. A repeated name throws ArgumentException at
        /// selectedFields.Add.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> fields = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
            if (AllFields || Contains(FieldNames, "Coordenacao"))
                fields.Add("Coordenacao", new COMPONENTS.Data.IntegerField("Coordenacao", "", null, true));
            if (AllFields || Contains(FieldNames, "Coordenacao_Nome"))
                fields.Add("Coordenacao_Nome", new COMPONENTS.Data.TextField("Coordenacao_Nome", "", null, true));
            if (AllFields || Contains(FieldNames, "Distrito"))
                fields.Add("Distrito", new COMPONENTS.Data.IntegerField("Distrito", "", null, true));
            if (AllFields || Contains(FieldNames, "CriadoEm"))
                fields.Add("CriadoEm", new COMPONENTS.Data.DateField("CriadoEm", "", null, true));
            if (AllFields || Contains(FieldNames, "CriadoPor"))
                fields.Add("CriadoPor", new COMPONENTS.Data.TextField("CriadoPor", "", null, true));
            if (AllFields || Contains(FieldNames, "AtualizadoEm"))
                fields.Add("AtualizadoEm", new COMPONENTS.Data.DateField("AtualizadoEm", "", null, true));
            if (AllFields || Contains(FieldNames, "AtualizadoPor"))
                fields.Add("AtualizadoPor", new COMPONENTS.Data.TextField("AtualizadoPor", "", null, true));
            if (AllFields || Contains(FieldNames, "Status"))
                fields.Add("Status", new COMPONENTS.Data.BooleanField("Status", "", null, true));
            if (!AllFields)
            {
                System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> selectedFields = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
                foreach (string FieldName in FieldNames)
                {
                    selectedFields.Add(FieldName, fields[FieldName]);
                }
                fields = selectedFields;
            }
            return fields;
        }
        #endregion

        #region Validate
        /// <summary>
        /// Records no errors on the item.
        /// </summary>
        public override void Validate(GeneralDataProvider provider)
        {
        }
        #endregion

    }
}

/*
 * Describes one row of VV_SOMALANCAMENTOCENTROCUSTO as a named dictionary of typed fields, holding
 * either every column or a caller-chosen subset. The public constructors differ only in whether
 * all columns or just the listed names are built. The static CreateItemFields performs that
 * selection and is also called directly by the matching data provider. The database name is kept
 * so a DAO can be fetched on first use.
 */
namespace PROJETO.DataProviders {
    
    
    // In this class use the FieldNames String constructor to add only needed fields
    // try to use less fields as possible in the database queries
    public class galvorix_VV_SOMALANCAMENTOCENTROCUSTOItem : GeneralDataProviderItem
    {
        #region DataAccessObject
        /// <summary>
        /// Read only when Dao is first accessed.
        /// </summary>
        private string DataBaseName;

        private COMPONENTS.Data.DataAccessObject _Dao;
        /// <summary>
        /// Created on the first get and cached, so every later access reuses the same
        /// DataAccessObject for this item.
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
        /// Builds all six columns.
        /// </summary>
        public galvorix_VV_SOMALANCAMENTOCENTROCUSTOItem(string DataBaseName) : 
                this(DataBaseName, true)
        {
        }

        /// <summary>
        /// Builds only the listed columns; each name must be one of the six declared names and
        /// appear once.
        /// </summary>
        public galvorix_VV_SOMALANCAMENTOCENTROCUSTOItem(string DataBaseName, params string[] FieldNames)
            :
            this(DataBaseName, false, FieldNames)
        {
        }

        /// <summary>
        /// The shared path for both public constructors: stores the database name, then builds
        /// Fields.
        /// </summary>
        private galvorix_VV_SOMALANCAMENTOCENTROCUSTOItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
            this.Fields = CreateItemFields(AllFields, FieldNames);
        }
        #endregion

        #region CreateItemFields
        /// <summary>
        /// First creates every declared column that is requested, or all columns when AllFields is
        /// true. When AllFields is false it then rebuilds the result from FieldNames alone. For
        /// example, ("CC_ID", "saldo") yields a LongField CC_ID and a DecimalField saldo. An
        /// unknown name throws KeyNotFoundException at fields[FieldName]. A repeated name throws
        /// ArgumentException at selectedFields.Add. No names gives zero fields.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> fields = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
            if (AllFields || Contains(FieldNames, "mesReferencia"))
                fields.Add("mesReferencia", new COMPONENTS.Data.LongField("mesReferencia", "", null, true));
            if (AllFields || Contains(FieldNames, "anoReferencia"))
                fields.Add("anoReferencia", new COMPONENTS.Data.TextField("anoReferencia", "", null, true));
            if (AllFields || Contains(FieldNames, "CC_ID"))
                fields.Add("CC_ID", new COMPONENTS.Data.LongField("CC_ID", "", null, true));
            if (AllFields || Contains(FieldNames, "Entrada"))
                fields.Add("Entrada", new COMPONENTS.Data.DecimalField("Entrada", "", null, true));
            if (AllFields || Contains(FieldNames, "Saida"))
                fields.Add("Saida", new COMPONENTS.Data.DecimalField("Saida", "", null, true));
            if (AllFields || Contains(FieldNames, "saldo"))
                fields.Add("saldo", new COMPONENTS.Data.DecimalField("saldo", "", null, true));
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

/*
 * Describes one row of CONS_SALDO as a dictionary of typed fields: CT_NOME as text, PENDENTE and
 * SALDO as decimals, and anoReferencia and mesReferencia as longs. The single-argument constructor
 * builds all five fields and the params constructor builds only the names given, both through the
 * static CreateItemFields, which the data provider also calls directly. Dao fetches a DAO for the
 * item's database on first use and caches it.
 */
namespace PROJETO.DataProviders
{
    #region belravel_CONS_SALDOItem

    public class belravel_CONS_SALDOItem : GeneralDataProviderItem
    {
        private COMPONENTS.Data.DataAccessObject _Dao;
        public COMPONENTS.Data.DataAccessObject Dao
        {
            get {
				    if (this._Dao == null)
                    this._Dao = Utility.GetDAO(DataBaseName);
                    return _Dao;
			    }
        }
	
        private string DataBaseName;

        /// <summary>
        /// A call with only the database name binds to this constructor rather than the params
        /// overload, so it gets every field.
        /// </summary>
        public belravel_CONS_SALDOItem(string DataBaseName) : this(DataBaseName, true, new string[]{})
        {
        }
        
        public belravel_CONS_SALDOItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames)
        {
        }

        private belravel_CONS_SALDOItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
            this.Fields = CreateItemFields(AllFields, FieldNames);
        }

        public static System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> Fields = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
            
            if (AllFields || Contains(FieldNames, "CT_NOME"))
                Fields.Add("CT_NOME", new COMPONENTS.Data.TextField("CT_NOME", "", null, true));

            if (AllFields || Contains(FieldNames, "PENDENTE"))
                Fields.Add("PENDENTE", new COMPONENTS.Data.DecimalField("PENDENTE", "", null, true));

            if (AllFields || Contains(FieldNames, "SALDO"))
                Fields.Add("SALDO", new COMPONENTS.Data.DecimalField("SALDO", "", null, true));

            if (AllFields || Contains(FieldNames, "anoReferencia"))
                Fields.Add("anoReferencia", new COMPONENTS.Data.LongField("anoReferencia", "", null, true));

            if (AllFields || Contains(FieldNames, "mesReferencia"))
                Fields.Add("mesReferencia", new COMPONENTS.Data.LongField("mesReferencia", "", null, true));

            // A chosen subset is copied in FieldNames order; for example {"SALDO", "CT_NOME"}
            // yields SALDO then CT_NOME. A name outside the five columns throws
            // KeyNotFoundException, and a repeated name throws ArgumentException on its second
            // Add.
            if (!AllFields)
            {
                System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> FinalFields = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
                foreach (string Key in FieldNames)
                {
                    FinalFields.Add(Key, Fields[Key]);
                }
                Fields = FinalFields;
            }

            return Fields;
        }

        public override void Validate(GeneralDataProvider provider)
        {
        }
   }
   #endregion //belravel_CONS_SALDOItem
}

/*
 * Describes one row of TB_MESES_FECHAMENTO_IGREJA as a dictionary of fifteen typed fields.
 * codigoIgreja, Igreja, ExtensoMes, anexoRelatorio and anexoOfx are text; mesReferencia and
 * anoReferencia are longs; EntregueIgreja and recebidoBRADATOR are booleans; dataEntregue and
 * dataRecebido are dates. VALORARECEBER, VALORECEBIDO, TotalRecebido and totalareceber are
 * decimals. The single-argument constructor builds every field and the params constructor builds
 * only the ones named; both go through the static CreateItemFields, which the matching data
 * provider also calls for its key fields. Dao fetches the item's database DAO on first use and
 * caches it.
 */
namespace PROJETO.DataProviders
{
    #region bradaTor_TB_MESES_FECHAMENTO_IGREJAItem

    public class bradaTor_TB_MESES_FECHAMENTO_IGREJAItem : GeneralDataProviderItem
    {
        private COMPONENTS.Data.DataAccessObject _Dao;
        public COMPONENTS.Data.DataAccessObject Dao
        {
            get {
				    // Fetched on first read with the database name the constructor stored, then
				    // reused; there is no setter.
				    if (this._Dao == null)
                    this._Dao = Utility.GetDAO(DataBaseName);
                    return _Dao;
			    }
        }
	
        private string DataBaseName;

        /// <summary>
        /// A call with only the database name binds here rather than to the params overload, so it
        /// yields all fifteen fields and the empty name list is not consulted.
        /// </summary>
        public bradaTor_TB_MESES_FECHAMENTO_IGREJAItem(string DataBaseName) : this(DataBaseName, true, new string[]{})
        {
        }
        
        /// <summary>
        /// An empty name array passed explicitly yields an item with no fields.
        /// </summary>
        public bradaTor_TB_MESES_FECHAMENTO_IGREJAItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames)
        {
        }

        private bradaTor_TB_MESES_FECHAMENTO_IGREJAItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
            this.Fields = CreateItemFields(AllFields, FieldNames);
        }

        /// <summary>
        /// Each column is added only when AllFields is set or FieldNames lists it, so this first
        /// pass keeps declaration order.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> Fields = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
            
            if (AllFields || Contains(FieldNames, "codigoIgreja"))
                Fields.Add("codigoIgreja", new COMPONENTS.Data.TextField("codigoIgreja", "", null, true));

            if (AllFields || Contains(FieldNames, "Igreja"))
                Fields.Add("Igreja", new COMPONENTS.Data.TextField("Igreja", "", null, true));

            if (AllFields || Contains(FieldNames, "mesReferencia"))
                Fields.Add("mesReferencia", new COMPONENTS.Data.LongField("mesReferencia", "", null, true));

            if (AllFields || Contains(FieldNames, "anoReferencia"))
                Fields.Add("anoReferencia", new COMPONENTS.Data.LongField("anoReferencia", "", null, true));

            if (AllFields || Contains(FieldNames, "EntregueIgreja"))
                Fields.Add("EntregueIgreja", new COMPONENTS.Data.BooleanField("EntregueIgreja", "", null, true));

            if (AllFields || Contains(FieldNames, "recebidoBRADATOR"))
                Fields.Add("recebidoBRADATOR", new COMPONENTS.Data.BooleanField("recebidoBRADATOR", "", null, true));

            if (AllFields || Contains(FieldNames, "ExtensoMes"))
                Fields.Add("ExtensoMes", new COMPONENTS.Data.TextField("ExtensoMes", "", null, true));

            if (AllFields || Contains(FieldNames, "dataEntregue"))
                Fields.Add("dataEntregue", new COMPONENTS.Data.DateField("dataEntregue", "", null, true));

            if (AllFields || Contains(FieldNames, "dataRecebido"))
                Fields.Add("dataRecebido", new COMPONENTS.Data.DateField("dataRecebido", "", null, true));

            if (AllFields || Contains(FieldNames, "anexoRelatorio"))
                Fields.Add("anexoRelatorio", new COMPONENTS.Data.TextField("anexoRelatorio", "", null, true));

            if (AllFields || Contains(FieldNames, "anexoOfx"))
                Fields.Add("anexoOfx", new COMPONENTS.Data.TextField("anexoOfx", "", null, true));

            if (AllFields || Contains(FieldNames, "VALORARECEBER"))
                Fields.Add("VALORARECEBER", new COMPONENTS.Data.DecimalField("VALORARECEBER", "", null, true));

            if (AllFields || Contains(FieldNames, "VALORECEBIDO"))
                Fields.Add("VALORECEBIDO", new COMPONENTS.Data.DecimalField("VALORECEBIDO", "", null, true));

            if (AllFields || Contains(FieldNames, "TotalRecebido"))
                Fields.Add("TotalRecebido", new COMPONENTS.Data.DecimalField("TotalRecebido", "", null, true));

            if (AllFields || Contains(FieldNames, "totalareceber"))
                Fields.Add("totalareceber", new COMPONENTS.Data.DecimalField("totalareceber", "", null, true));

            // The subset is rebuilt in FieldNames order. For the data provider's key names
            // {"codigoIgreja", "mesReferencia", "anoReferencia"}, the result holds those three in
            // that order, whereas the full set puts Igreja between codigoIgreja and mesReferencia.
            // Fields uses the dictionary's default case-sensitive lookup, so a name that differs
            // from a column in spelling or case, such as "totalrecebido", throws
            // KeyNotFoundException at Fields[Key]. A name given twice throws ArgumentException.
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

        /// <summary>
        /// Adds no errors, so this item contributes nothing to a provider's validation result.
        /// </summary>
        public override void Validate(GeneralDataProvider provider)
        {
        }
   }
   #endregion //bradaTor_TB_MESES_FECHAMENTO_IGREJAItem
}

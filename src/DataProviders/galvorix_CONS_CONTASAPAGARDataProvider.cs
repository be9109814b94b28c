/*
 * Defines the typed column set of one record and a data provider bound to it. CreateItemFields
 * builds a dictionary of fields keyed by column name, with either every column or a chosen subset.
 * The item uses that dictionary for its Fields, and the provider uses the full set for its own
 * item fields. The item opens its data access object lazily from the stored database name. The
 * provider declares no unique key, so its filter expression is built from an empty field set.
 */
namespace PROJETO.DataProviders {
    using System.Collections.Generic;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.UI;
    using COMPONENTS.Data;

    #region Class: galvorix_CONS_CONTASAPAGARItem

    public class galvorix_CONS_CONTASAPAGARItem : GeneralDataProviderItem {
		#region Construtores da Classe

		private string DataBaseName;
		
		/// <summary>
		/// Stays null until Dao is first read.
		/// </summary>
		private DataAccessObject _Dao;
		public DataAccessObject Dao
		{
			get
			{
				// Created once from DataBaseName on first access and reused after that.
				if (_Dao == null)
					_Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}

		/// <summary>
		/// Builds the item with every column.
		/// </summary>
		public galvorix_CONS_CONTASAPAGARItem(string DataBaseName) : this(DataBaseName, true) { }

        /// <summary>
        /// Builds the item with only the named columns. Each name must be one of the columns
        /// created in CreateItemFields.
        /// </summary>
        public galvorix_CONS_CONTASAPAGARItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }

        private galvorix_CONS_CONTASAPAGARItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
            this.DataBaseName = DataBaseName;
			this.Fields = CreateItemFields(AllFields, FieldNames);
		}

		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
			Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();

			// LANC_ID is added whatever the arguments, and it is the only field created with false
			// as its last argument. It is dropped again below when a subset is requested that does
			// not name it.
			Fields.Add("LANC_ID", new LongField("LANC_ID", "", null, false));

			if(AllFields || Contains(FieldNames, "LANC_DESCRICAO")) Fields.Add("LANC_DESCRICAO", new TextField("LANC_DESCRICAO", "", null, true));
			if(AllFields || Contains(FieldNames, "LANC_DATA")) Fields.Add("LANC_DATA", new DateField("LANC_DATA", "", null, true));
			if(AllFields || Contains(FieldNames, "LANC_TIPO")) Fields.Add("LANC_TIPO", new TextField("LANC_TIPO", "", null, true));
			if(AllFields || Contains(FieldNames, "PAGO")) Fields.Add("PAGO", new TextField("PAGO", "", null, true));
			if(AllFields || Contains(FieldNames, "LANC_DATA_HORA_INCLUSAO")) Fields.Add("LANC_DATA_HORA_INCLUSAO", new DateField("LANC_DATA_HORA_INCLUSAO", "", null, true));
			if(AllFields || Contains(FieldNames, "CT_ID")) Fields.Add("CT_ID", new LongField("CT_ID", "", null, true));
			if(AllFields || Contains(FieldNames, "CT_NOME")) Fields.Add("CT_NOME", new TextField("CT_NOME", "", null, true));
			if(AllFields || Contains(FieldNames, "COR_ID")) Fields.Add("COR_ID", new LongField("COR_ID", "", null, true));
			if(AllFields || Contains(FieldNames, "COR_NOME")) Fields.Add("COR_NOME", new TextField("COR_NOME", "", null, true));
			if(AllFields || Contains(FieldNames, "CAT_ID")) Fields.Add("CAT_ID", new LongField("CAT_ID", "", null, true));
			if(AllFields || Contains(FieldNames, "CAT_NOME")) Fields.Add("CAT_NOME", new TextField("CAT_NOME", "", null, true));
			if(AllFields || Contains(FieldNames, "LANC_VALOR")) Fields.Add("LANC_VALOR", new DecimalField("LANC_VALOR", "", null, true));
			if(AllFields || Contains(FieldNames, "CC_ID")) Fields.Add("CC_ID", new LongField("CC_ID", "", null, true));
			if(AllFields || Contains(FieldNames, "mesReferencia")) Fields.Add("mesReferencia", new LongField("mesReferencia", "", null, true));
			if(AllFields || Contains(FieldNames, "anoReferencia")) Fields.Add("anoReferencia", new LongField("anoReferencia", "", null, true));
			if(AllFields || Contains(FieldNames, "pagamento")) Fields.Add("pagamento", new TextField("pagamento", "", null, true));
			if(AllFields || Contains(FieldNames, "MES_VENCIMENTO")) Fields.Add("MES_VENCIMENTO", new LongField("MES_VENCIMENTO", "", null, true));
			if(AllFields || Contains(FieldNames, "ANO_VENCIMENTO")) Fields.Add("ANO_VENCIMENTO", new LongField("ANO_VENCIMENTO", "", null, true));
			if(AllFields || Contains(FieldNames, "DIASEMATRASO")) Fields.Add("DIASEMATRASO", new LongField("DIASEMATRASO", "", null, true));

			// Rebuilds the dictionary so it holds exactly the requested names, in request order. A
			// name not created above throws KeyNotFoundException, and a repeated name throws
			// ArgumentException from Add. Example: FieldNames {"CT_NOME", "LANC_ID"} yields just
			// those two fields, while an empty array yields an empty dictionary.
			if (!AllFields) {
				Dictionary<string, FieldBase> FieldsAux = new Dictionary<string, FieldBase>();
				foreach(string s in FieldNames) {
					FieldsAux.Add(s, Fields[s]);
				}
				Fields = FieldsAux;
			}

			return Fields;
		}

        #endregion

        /// <summary>
        /// Performs no checks, so items pass validation unchanged.
        /// </summary>
        public override void Validate(GeneralDataProvider provider) {
		}
    }

    #endregion

    #region Class: galvorix_CONS_CONTASAPAGARDataProvider

    public class galvorix_CONS_CONTASAPAGARDataProvider : GeneralDataProvider {
        #region Construtores da Classe

        /// <summary>
        /// Looks the column up in the provider's current Item.
        /// </summary>
        public FieldBase this[string ColumnName] {
			get
			{
				return Item[ColumnName];
			}
		}

		public override Dictionary<string, FieldBase> CreateItemFields() {
			return galvorix_CONS_CONTASAPAGARItem.CreateItemFields(true);
        }
		
		public galvorix_CONS_CONTASAPAGARDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
			: base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
		}

        #endregion

        public override string ProviderFilterExpression() {
            // GetUniqueKeyFields returns null here, so an empty array is passed instead.
            // CreateItemFields then returns an empty dictionary, because even LANC_ID is filtered
            // out when it is not listed. The filter is therefore built from no fields.
            return GetFilterExpression(galvorix_CONS_CONTASAPAGARItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
        }

        /// <summary>
        /// No unique key is declared. Callers receive null and must handle it, as
        /// ProviderFilterExpression does.
        /// </summary>
        public override string[] GetUniqueKeyFields() {
            return null;
		}
	}

	#endregion
}

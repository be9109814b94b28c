/*
 * Maps the TB_TRANSFERENCIA table into typed fields and supplies its key handling.
 * galvorix_TB_TRANSFERENCIAItem builds either every column or only the named ones, with TF_ID as
 * the key. galvorix_TB_TRANSFERENCIADataProvider uses the full set for its item. For the
 * PK_TB_TRANSFERENCIA index, it creates a query parameter on TF_ID and builds its filter from
 * TF_ID alone.
 */
namespace PROJETO.DataProviders {
    using System.Collections.Generic;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.UI;
    using COMPONENTS.Data;

    #region Class: galvorix_TB_TRANSFERENCIAItem

    public class galvorix_TB_TRANSFERENCIAItem : GeneralDataProviderItem {
		#region Construtores da Classe

		private string DataBaseName;
		
		/// <summary>
		/// Created on first read from the database name given to the constructor, then reused for
		/// the item's lifetime.
		/// </summary>
		private DataAccessObject _Dao;
		public DataAccessObject Dao
		{
			get
			{
				if (_Dao == null)
					_Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}

		/// <summary>
		/// Builds an item with every column of the table.
		/// </summary>
		public galvorix_TB_TRANSFERENCIAItem(string DataBaseName) : this(DataBaseName, true) { }

        /// <summary>
        /// Builds an item with only the named columns, in the order given.
        /// </summary>
        public galvorix_TB_TRANSFERENCIAItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }

        private galvorix_TB_TRANSFERENCIAItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
            this.DataBaseName = DataBaseName;
			this.Fields = CreateItemFields(AllFields, FieldNames);
		}

		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
			Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();

			// TF_ID, the key column, is always added first and is the only field created with
			// false as its last argument. In a partial build it survives only if the caller names
			// it.
			Fields.Add("TF_ID", new LongField("TF_ID", "", null, false));

			if(AllFields || Contains(FieldNames, "TF_DESCRICAO")) Fields.Add("TF_DESCRICAO", new TextField("TF_DESCRICAO", "", null, true));
			if(AllFields || Contains(FieldNames, "TF_DATA")) Fields.Add("TF_DATA", new DateField("TF_DATA", "", null, true));
			if(AllFields || Contains(FieldNames, "TF_CT_ORIGEM")) Fields.Add("TF_CT_ORIGEM", new LongField("TF_CT_ORIGEM", "", null, true));
			if(AllFields || Contains(FieldNames, "TF_CT_DESTINO")) Fields.Add("TF_CT_DESTINO", new LongField("TF_CT_DESTINO", "", null, true));
			if(AllFields || Contains(FieldNames, "TF_VALOR")) Fields.Add("TF_VALOR", new DecimalField("TF_VALOR", "", null, true));
			if(AllFields || Contains(FieldNames, "TF_DATA_HORA_INCLUSAO")) Fields.Add("TF_DATA_HORA_INCLUSAO", new DateField("TF_DATA_HORA_INCLUSAO", "", null, true));
			if(AllFields || Contains(FieldNames, "CAT_ID")) Fields.Add("CAT_ID", new LongField("CAT_ID", "", null, true));
			if(AllFields || Contains(FieldNames, "mesReferencia")) Fields.Add("mesReferencia", new LongField("mesReferencia", "", null, true));
			if(AllFields || Contains(FieldNames, "anoReferencia")) Fields.Add("anoReferencia", new LongField("anoReferencia", "", null, true));
			if(AllFields || Contains(FieldNames, "CriadoPor")) Fields.Add("CriadoPor", new TextField("CriadoPor", "", null, true));
			if(AllFields || Contains(FieldNames, "AtualizadoEm")) Fields.Add("AtualizadoEm", new DateField("AtualizadoEm", "", null, true));
			if(AllFields || Contains(FieldNames, "AtualizadoPor")) Fields.Add("AtualizadoPor", new TextField("AtualizadoPor", "", null, true));
			if(AllFields || Contains(FieldNames, "GC_ID")) Fields.Add("GC_ID", new LongField("GC_ID", "", null, true));
			if(AllFields || Contains(FieldNames, "TF_CC_ORIGEM")) Fields.Add("TF_CC_ORIGEM", new LongField("TF_CC_ORIGEM", "", null, true));
			if(AllFields || Contains(FieldNames, "TF_CC_DESTINO")) Fields.Add("TF_CC_DESTINO", new LongField("TF_CC_DESTINO", "", null, true));

			// Keeps only the requested names, in request order. For example,
			// CreateItemFields(false, "TF_ID") gives a one-entry dictionary holding the TF_ID
			// LongField. An unknown name throws KeyNotFoundException, and a repeated name throws
			// ArgumentException.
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

        public override void Validate(GeneralDataProvider provider) {
        }
    }

    #endregion

    #region Class: galvorix_TB_TRANSFERENCIADataProvider

    public class galvorix_TB_TRANSFERENCIADataProvider : GeneralDataProvider {
        #region Construtores da Classe

        /// <summary>
        /// Reads a column of the current Item by name; unknown names throw from the dictionary
        /// lookup.
        /// </summary>
        public FieldBase this[string ColumnName] {
			get
			{
				return Item[ColumnName];
			}
		}

		public override Dictionary<string, FieldBase> CreateItemFields() {
			// The provider's own item always has every column.
			return galvorix_TB_TRANSFERENCIAItem.CreateItemFields(true);
        }
		
		public galvorix_TB_TRANSFERENCIADataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
			: base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
		}

        #endregion

        #region Métodos Públicos

		public override void CreateUniqueParameter() {
			// Cleared first so that parameters from an earlier call do not build up. For an index
			// other than PK_TB_TRANSFERENCIA, nothing is added and Parameters stays empty.
			Parameters.Clear();
			switch(IndexName) {
				case "PK_TB_TRANSFERENCIA":
					CreateParameter(new string[] {"TF_ID"});
					break;
			}
		}

		public override void CreateParameters() {
			// The TF_ID parameter for the primary key is added before base.CreateParameters runs.
			// For any other index name, only what the base method adds is kept.
			Parameters.Clear();
			switch(IndexName) {
				case "PK_TB_TRANSFERENCIA":
					CreateParameter(new string[] {"TF_ID"});
					break;
			}

			base.CreateParameters();
		}

		public override string ProviderFilterExpression() {
			// With GetUniqueKeyFields returning {"TF_ID"}, the filter is built from a dictionary
			// holding only the TF_ID field.
			return GetFilterExpression(galvorix_TB_TRANSFERENCIAItem.CreateItemFields(false, GetUniqueKeyFields()));
		}

		public override string[] GetUniqueKeyFields() {
			// TF_ID alone identifies a row; it is the same column used by the PK_TB_TRANSFERENCIA
			// parameters above.
			return new string[] {"TF_ID"};
		}

        #endregion
    }

    #endregion
}

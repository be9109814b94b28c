/*
 * Describes a forty-column CONS_LANCAMENTO_COMPLETOS record and a data provider over it, using the
 * same pattern as the other item classes. The static CreateItemFields builds every field object.
 * The item constructors use it for all or some columns, the provider uses it for the full set, and
 * ProviderFilterExpression uses it for the key subset taken from GetUniqueKeyFields. The provider
 * has no parameter overrides of its own.
 */
namespace PROJETO.DataProviders {
	using System.Collections.Generic;
	using COMPONENTS;
	using COMPONENTS.Data;
	
	
	
	public class galvorix_CONS_LANCAMENTO_COMPLETOSItem : GeneralDataProviderItem {
		
		private string DataBaseName;
		
		private DataAccessObject _Dao;
		
		/// <summary>
		/// On first access the DAO is fetched from Utility for DataBaseName and stored in _Dao.
		/// Later reads return the same object without calling GetDAO again.
		/// </summary>
		public DataAccessObject Dao {
			get {
				if ((this._Dao == null)) {
					this._Dao = Utility.GetDAO(this.DataBaseName);
				}
				return this._Dao;
			}
		}
		
		/// <summary>
		/// Creates an item that holds all forty columns.
		/// </summary>
		public galvorix_CONS_LANCAMENTO_COMPLETOSItem(string DataBaseName) : 
				this(DataBaseName, true) {
		}
		
		/// <summary>
		/// Creates an item that holds only the named columns, in the order they are given.
		/// </summary>
		public galvorix_CONS_LANCAMENTO_COMPLETOSItem(string DataBaseName, params string[] FieldNames) : 
				this(DataBaseName, false, FieldNames) {
		}
		
		/// <summary>
		/// Both public constructors end here. The database name is stored before the fields are
		/// built, and the Dao property reads it later.
		/// </summary>
		private galvorix_CONS_LANCAMENTO_COMPLETOSItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
            this.DataBaseName = DataBaseName;
			this.Fields = CreateItemFields(AllFields, FieldNames);
		}
		
		/// <summary>
		/// Builds a name-to-field dictionary. Each column's type is fixed here: LongField for ids
		/// and month/year numbers, DateField for the two dates, DecimalField for LANC_VALOR,
		/// BooleanField for the two flags, and TextField for everything else.
		/// </summary>
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
			Dictionary<string, FieldBase> Result = new Dictionary<string, FieldBase>();
			// LANC_ID is added whatever AllFields and FieldNames are, and it is the only field
			// whose last constructor argument is false.
			Result.Add("LANC_ID", new LongField("LANC_ID", "", null, false));
			// From here on, each column is added only when all fields are wanted or its name
			// appears in FieldNames.
			if ((AllFields || Contains(FieldNames, "LANC_DESCRICAO"))) {
				Result.Add("LANC_DESCRICAO", new TextField("LANC_DESCRICAO", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "LANC_TIPO"))) {
				Result.Add("LANC_TIPO", new TextField("LANC_TIPO", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "LANC_DATA"))) {
				Result.Add("LANC_DATA", new DateField("LANC_DATA", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "LANC_PAGO"))) {
				Result.Add("LANC_PAGO", new BooleanField("LANC_PAGO", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "LANC_VALOR"))) {
				Result.Add("LANC_VALOR", new DecimalField("LANC_VALOR", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "COR_ID"))) {
				Result.Add("COR_ID", new LongField("COR_ID", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "LANC_DATA_HORA_INCLUSAO"))) {
				Result.Add("LANC_DATA_HORA_INCLUSAO", new DateField("LANC_DATA_HORA_INCLUSAO", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "CAT_ID"))) {
				Result.Add("CAT_ID", new LongField("CAT_ID", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "CT_ID"))) {
				Result.Add("CT_ID", new LongField("CT_ID", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "CC_ID"))) {
				Result.Add("CC_ID", new LongField("CC_ID", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "nota_recibo"))) {
				Result.Add("nota_recibo", new TextField("nota_recibo", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "id_membro"))) {
				Result.Add("id_membro", new LongField("id_membro", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "tipo_ofertante"))) {
				Result.Add("tipo_ofertante", new BooleanField("tipo_ofertante", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "plano_conta"))) {
				Result.Add("plano_conta", new TextField("plano_conta", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "forma_pagamento"))) {
				Result.Add("forma_pagamento", new TextField("forma_pagamento", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "CAT_NOME"))) {
				Result.Add("CAT_NOME", new TextField("CAT_NOME", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "mesReferencia"))) {
				Result.Add("mesReferencia", new LongField("mesReferencia", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "anoReferencia"))) {
				Result.Add("anoReferencia", new LongField("anoReferencia", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "GC_ID"))) {
				Result.Add("GC_ID", new LongField("GC_ID", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "Nome"))) {
				Result.Add("Nome", new TextField("Nome", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "CT_NOME"))) {
				Result.Add("CT_NOME", new TextField("CT_NOME", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "VALOR_EXTENSO"))) {
				Result.Add("VALOR_EXTENSO", new TextField("VALOR_EXTENSO", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "COR_NOME"))) {
				Result.Add("COR_NOME", new TextField("COR_NOME", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "COR_NUM_DOC"))) {
				Result.Add("COR_NUM_DOC", new TextField("COR_NUM_DOC", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "COR_ENDERECO"))) {
				Result.Add("COR_ENDERECO", new TextField("COR_ENDERECO", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "COR_BAIRRO"))) {
				Result.Add("COR_BAIRRO", new TextField("COR_BAIRRO", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "COR_CIDADE"))) {
				Result.Add("COR_CIDADE", new TextField("COR_CIDADE", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "COR_TELEFONE"))) {
				Result.Add("COR_TELEFONE", new TextField("COR_TELEFONE", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "CPF"))) {
				Result.Add("CPF", new TextField("CPF", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "RG"))) {
				Result.Add("RG", new TextField("RG", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "Logradouro"))) {
				Result.Add("Logradouro", new TextField("Logradouro", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "Bairro"))) {
				Result.Add("Bairro", new TextField("Bairro", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "Localidade"))) {
				Result.Add("Localidade", new TextField("Localidade", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "UF"))) {
				Result.Add("UF", new TextField("UF", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "Igreja"))) {
				Result.Add("Igreja", new TextField("Igreja", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "cnpj"))) {
				Result.Add("cnpj", new TextField("cnpj", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "mesRecebido"))) {
				Result.Add("mesRecebido", new LongField("mesRecebido", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "anexo2"))) {
				Result.Add("anexo2", new TextField("anexo2", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "anexo3"))) {
				Result.Add("anexo3", new TextField("anexo3", "", null, true));
			}
			// In subset mode the result is rebuilt in FieldNames order. For example, ("CT_NOME",
			// "LANC_ID") gives CT_NOME, then LANC_ID. LANC_ID is always available to copy, but it
			// is dropped if it is not listed. An unlisted-column name throws KeyNotFoundException,
			// and a name listed twice throws ArgumentException.
			if ((AllFields == false)) {
				Dictionary<string, FieldBase> New = new Dictionary<string, FieldBase>();
				foreach (string Name in FieldNames) {
					New.Add(Name, Result[Name]);
				}
				Result = New;
			}
			return Result;
		}
		
		/// <summary>
		/// Performs no checks on this item.
		/// </summary>
		public override void Validate(GeneralDataProvider provider) {
		}
	}
	
	/// <summary>
	/// Reads the CONS_LANCAMENTO_COMPLETOS columns through the base GeneralDataProvider. Unlike the
	/// cursos provider, it does not override CreateParameters or CreateUniqueParameter.
	/// </summary>
	public class galvorix_CONS_LANCAMENTO_COMPLETOSDataProvider : GeneralDataProvider {
		
		/// <summary>
		/// Indexes the current Item's fields by column name.
		/// </summary>
		public FieldBase this[string ColumnName] {
			get {
				return this.Item[ColumnName];
			}
		}
		
		/// <summary>
		/// The provider always works with the full forty-column set.
		/// </summary>
		public override Dictionary<string, FieldBase> CreateItemFields() {
			return galvorix_CONS_LANCAMENTO_COMPLETOSItem.CreateItemFields(true);
		}
		
		public galvorix_CONS_LANCAMENTO_COMPLETOSDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : 
				base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
		}
		
		/// <summary>
		/// Passes whatever GetUniqueKeyFields returns into the subset form of CreateItemFields, and
		/// then builds the filter expression from the fields that come back.
		/// </summary>
		public override string ProviderFilterExpression() {
			return this.GetFilterExpression(galvorix_CONS_LANCAMENTO_COMPLETOSItem.CreateItemFields(false, this.GetUniqueKeyFields()));
		}
		
		/// <summary>
		/// Returns null instead of a list of key column names.
		/// </summary>
		public override string[] GetUniqueKeyFields() {
			return null;
		}
	}
}

/*
 * Describes one row of CONS_LANCAMENTO_COMPLETOS as a dictionary of typed fields keyed by column
 * name. CreateItemFields is the single place the column list is defined: the data provider calls
 * it for all fields, and the constructors call it for either all fields or a chosen subset. Each
 * item keeps its database name so that the Dao property can fetch a data access object on first
 * use and reuse it afterwards. Validate is empty, so no row-level checks run for this source.
 */
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	/// <summary>
	/// Represents an item from the CONS_LANCAMENTO_COMPLETOS table data provider.
	/// </summary>
	public class belravel_CONS_LANCAMENTO_COMPLETOSItem: GeneralDataProviderItem
	{
		#region Private Fields

		/// <summary>
		/// Kept only so that Dao can look up the data access object lazily; it is set once, by the
		/// private constructor.
		/// </summary>
		private string DataBaseName;

		#endregion


		#region Private Properties

		private DataAccessObject _Dao;
		public DataAccessObject Dao
		{ 
			get
			{
				// The object is created on the first read and cached in _Dao, so later reads
				// return the same object. A null result from GetDAO would be requested again on
				// the next read.
				if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}


		#endregion

		#region Constructors

		/// <summary>
		/// Builds an item with every column; the empty array is ignored because AllFields is true.
		/// </summary>
		public belravel_CONS_LANCAMENTO_COMPLETOSItem(string DataBaseName) : 
				this(DataBaseName, true, new string[] {})
		{
		}

		/// <summary>
		/// Builds an item that holds only the named columns, in the order given; see
		/// CreateItemFields for what happens with unknown or repeated names.
		/// </summary>
		public belravel_CONS_LANCAMENTO_COMPLETOSItem(string DataBaseName, params string[] FieldNames) : 
				this(DataBaseName, false, FieldNames)
		{
		}

		/// <summary>
		/// Both public constructors lead here. DataBaseName is stored before Fields is filled,
		/// although building the fields does not read it.
		/// </summary>
		private belravel_CONS_LANCAMENTO_COMPLETOSItem(string DataBaseName, bool AllFields, params string[] FieldNames)
		{
  			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}


		#endregion

		#region Public Methods

		/// <summary>
		/// Builds the field dictionary in two passes. The first pass adds each requested column, or
		/// every column when AllFields is true. The second pass, used only for a subset, rebuilds
		/// the dictionary in the caller's order. For example, FieldNames = {"LANC_VALOR", "COR_ID"}
		/// first yields LANC_ID, LANC_VALOR and COR_ID, and the result then holds only LANC_VALOR
		/// and COR_ID.
		/// </summary>
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			Dictionary<string, FieldBase> res = new Dictionary<string, FieldBase>();


			// LANC_ID is added unconditionally and is the only field built with false as its last
			// argument; in subset mode it is kept only if FieldNames also names it.
			res.Add("LANC_ID", new LongField("LANC_ID", "", null, false));
			if ( AllFields || Contains(FieldNames, "LANC_DESCRICAO") )res.Add("LANC_DESCRICAO", new TextField("LANC_DESCRICAO", "", null, true));
			if ( AllFields || Contains(FieldNames, "LANC_TIPO") )res.Add("LANC_TIPO", new TextField("LANC_TIPO", "", null, true));
			if ( AllFields || Contains(FieldNames, "LANC_DATA") )res.Add("LANC_DATA", new DateField("LANC_DATA", "", null, true));
			if ( AllFields || Contains(FieldNames, "LANC_PAGO") )res.Add("LANC_PAGO", new BooleanField("LANC_PAGO", "", null, true));
			if ( AllFields || Contains(FieldNames, "LANC_VALOR") )res.Add("LANC_VALOR", new DecimalField("LANC_VALOR", "", null, true));
			if ( AllFields || Contains(FieldNames, "COR_ID") )res.Add("COR_ID", new LongField("COR_ID", "", null, true));
			if ( AllFields || Contains(FieldNames, "LANC_DATA_HORA_INCLUSAO") )res.Add("LANC_DATA_HORA_INCLUSAO", new DateField("LANC_DATA_HORA_INCLUSAO", "", null, true));
			if ( AllFields || Contains(FieldNames, "CAT_ID") )res.Add("CAT_ID", new LongField("CAT_ID", "", null, true));
			if ( AllFields || Contains(FieldNames, "CT_ID") )res.Add("CT_ID", new LongField("CT_ID", "", null, true));
			if ( AllFields || Contains(FieldNames, "CC_ID") )res.Add("CC_ID", new LongField("CC_ID", "", null, true));
			if ( AllFields || Contains(FieldNames, "nota_recibo") )res.Add("nota_recibo", new TextField("nota_recibo", "", null, true));
			if ( AllFields || Contains(FieldNames, "id_membro") )res.Add("id_membro", new LongField("id_membro", "", null, true));
			if ( AllFields || Contains(FieldNames, "tipo_ofertante") )res.Add("tipo_ofertante", new BooleanField("tipo_ofertante", "", null, true));
			if ( AllFields || Contains(FieldNames, "plano_conta") )res.Add("plano_conta", new TextField("plano_conta", "", null, true));
			if ( AllFields || Contains(FieldNames, "forma_pagamento") )res.Add("forma_pagamento", new TextField("forma_pagamento", "", null, true));
			if ( AllFields || Contains(FieldNames, "CAT_NOME") )res.Add("CAT_NOME", new TextField("CAT_NOME", "", null, true));
			if ( AllFields || Contains(FieldNames, "mesReferencia") )res.Add("mesReferencia", new LongField("mesReferencia", "", null, true));
			if ( AllFields || Contains(FieldNames, "anoReferencia") )res.Add("anoReferencia", new LongField("anoReferencia", "", null, true));
			if ( AllFields || Contains(FieldNames, "GC_ID") )res.Add("GC_ID", new LongField("GC_ID", "", null, true));
			if ( AllFields || Contains(FieldNames, "Nome") )res.Add("Nome", new TextField("Nome", "", null, true));
			if ( AllFields || Contains(FieldNames, "CT_NOME") )res.Add("CT_NOME", new TextField("CT_NOME", "", null, true));
			if ( AllFields || Contains(FieldNames, "VALOR_EXTENSO") )res.Add("VALOR_EXTENSO", new TextField("VALOR_EXTENSO", "", null, true));
			if ( AllFields || Contains(FieldNames, "COR_NOME") )res.Add("COR_NOME", new TextField("COR_NOME", "", null, true));
			if ( AllFields || Contains(FieldNames, "COR_NUM_DOC") )res.Add("COR_NUM_DOC", new TextField("COR_NUM_DOC", "", null, true));
			if ( AllFields || Contains(FieldNames, "COR_ENDERECO") )res.Add("COR_ENDERECO", new TextField("COR_ENDERECO", "", null, true));
			if ( AllFields || Contains(FieldNames, "COR_BAIRRO") )res.Add("COR_BAIRRO", new TextField("COR_BAIRRO", "", null, true));
			if ( AllFields || Contains(FieldNames, "COR_CIDADE") )res.Add("COR_CIDADE", new TextField("COR_CIDADE", "", null, true));
			if ( AllFields || Contains(FieldNames, "COR_TELEFONE") )res.Add("COR_TELEFONE", new TextField("COR_TELEFONE", "", null, true));
			if ( AllFields || Contains(FieldNames, "CPF") )res.Add("CPF", new TextField("CPF", "", null, true));
			if ( AllFields || Contains(FieldNames, "RG") )res.Add("RG", new TextField("RG", "", null, true));
			if ( AllFields || Contains(FieldNames, "Logradouro") )res.Add("Logradouro", new TextField("Logradouro", "", null, true));
			if ( AllFields || Contains(FieldNames, "Bairro") )res.Add("Bairro", new TextField("Bairro", "", null, true));
			if ( AllFields || Contains(FieldNames, "Localidade") )res.Add("Localidade", new TextField("Localidade", "", null, true));
			if ( AllFields || Contains(FieldNames, "UF") )res.Add("UF", new TextField("UF", "", null, true));
			if ( AllFields || Contains(FieldNames, "Igreja") )res.Add("Igreja", new TextField("Igreja", "", null, true));
			if ( AllFields || Contains(FieldNames, "cnpj") )res.Add("cnpj", new TextField("cnpj", "", null, true));
			if ( AllFields || Contains(FieldNames, "mesRecebido") )res.Add("mesRecebido", new LongField("mesRecebido", "", null, true));
			if ( AllFields || Contains(FieldNames, "anexo2") )res.Add("anexo2", new TextField("anexo2", "", null, true));
			if ( AllFields || Contains(FieldNames, "anexo3") )res.Add("anexo3", new TextField("anexo3", "", null, true));

			// Names must match the dictionary keys exactly. A name missing from the column list
			// makes res[fieldName] throw KeyNotFoundException, and a name given twice makes
			// valuesRes.Add throw ArgumentException.
			if (!AllFields)
			{
				Dictionary<string, FieldBase> valuesRes = new Dictionary<string, FieldBase>();
				foreach(string fieldName in FieldNames)
				{
					valuesRes.Add(fieldName, res[fieldName]);
				}
				res = valuesRes;
			}
			return res;
		}

		/// <summary>
		/// The override is empty, so validating an item of this source never fails here.
		/// </summary>
		public override void Validate(GeneralDataProvider provider)
		{
		}

		#endregion
	}
}

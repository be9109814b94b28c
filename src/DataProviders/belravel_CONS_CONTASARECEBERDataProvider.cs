using System;
using System.Collections.Generic;

namespace PROJETO.DataProviders {

	//'******************************************
	//'Declara a classe de implementação da tabela
	//'******************************************

	public class belravel_CONS_CONTASARECEBERItem : GeneralDataProviderItem {
		private readonly String DataBaseName;
		private COMPONENTS.Data.DataAccessObject _Dao;

		public COMPONENTS.Data.DataAccessObject Dao {
			get {
				if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		} //Dao

		//'Inicia o item da tabela com todos os campos default
		public belravel_CONS_CONTASARECEBERItem(String DataBaseName) : this(DataBaseName, true, new String[] { }) {
		} //New

		//'Inicia o item da tabela com os Campos/Alias definidos na string Fields.
		public belravel_CONS_CONTASARECEBERItem(String DataBaseName, params String[] FieldNames) : this(DataBaseName, false, FieldNames) {
		} //New

		//'Inicia o item da tabela
		private belravel_CONS_CONTASARECEBERItem(String DataBaseName, bool AllFields, params String[] FieldNames) {
			this.DataBaseName = DataBaseName; //Nome do banco
			Fields = CreateItemFields(AllFields, FieldNames); //Campos
		}  //belravel_CONS_CONTASARECEBERItem

		// Cria os campos de acordo com FieldNames. Se AllFields for verdadeiro retorna todos os campos
		public static Dictionary<String, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params String[] FieldNames) {
			Dictionary<String, COMPONENTS.Data.FieldBase> PrestaFields = new Dictionary<String, COMPONENTS.Data.FieldBase>();
			PrestaFields.Add("LANC_ID", new COMPONENTS.Data.LongField("LANC_ID", "", null, false));
			if (AllFields || Contains(FieldNames, "LANC_DESCRICAO")) PrestaFields.Add("LANC_DESCRICAO", new COMPONENTS.Data.TextField("LANC_DESCRICAO", "", null, true));
			if (AllFields || Contains(FieldNames, "LANC_DATA")) PrestaFields.Add("LANC_DATA", new COMPONENTS.Data.DateField("LANC_DATA", "", null, true));
			if (AllFields || Contains(FieldNames, "LANC_TIPO")) PrestaFields.Add("LANC_TIPO", new COMPONENTS.Data.TextField("LANC_TIPO", "", null, true));
			if (AllFields || Contains(FieldNames, "PAGO")) PrestaFields.Add("PAGO", new COMPONENTS.Data.TextField("PAGO", "", null, true));
			if (AllFields || Contains(FieldNames, "LANC_DATA_HORA_INCLUSAO")) PrestaFields.Add("LANC_DATA_HORA_INCLUSAO", new COMPONENTS.Data.DateField("LANC_DATA_HORA_INCLUSAO", "", null, true));
			if (AllFields || Contains(FieldNames, "CT_ID")) PrestaFields.Add("CT_ID", new COMPONENTS.Data.LongField("CT_ID", "", null, true));
			if (AllFields || Contains(FieldNames, "CT_NOME")) PrestaFields.Add("CT_NOME", new COMPONENTS.Data.TextField("CT_NOME", "", null, true));
			if (AllFields || Contains(FieldNames, "COR_ID")) PrestaFields.Add("COR_ID", new COMPONENTS.Data.LongField("COR_ID", "", null, true));
			if (AllFields || Contains(FieldNames, "COR_NOME")) PrestaFields.Add("COR_NOME", new COMPONENTS.Data.TextField("COR_NOME", "", null, true));
			if (AllFields || Contains(FieldNames, "CAT_ID")) PrestaFields.Add("CAT_ID", new COMPONENTS.Data.LongField("CAT_ID", "", null, true));
			if (AllFields || Contains(FieldNames, "CAT_NOME")) PrestaFields.Add("CAT_NOME", new COMPONENTS.Data.TextField("CAT_NOME", "", null, true));
            if (AllFields || Contains(FieldNames, "LANC_VALOR")) PrestaFields.Add("LANC_VALOR", new COMPONENTS.Data.DecimalField("LANC_VALOR", "", null, true));
			if (AllFields || Contains(FieldNames, "CC_ID")) PrestaFields.Add("CC_ID", new COMPONENTS.Data.LongField("CC_ID", "", null, true));
			if (AllFields || Contains(FieldNames, "mesReferencia")) PrestaFields.Add("mesReferencia", new COMPONENTS.Data.LongField("mesReferencia", "", null, true));
			if (AllFields || Contains(FieldNames, "anoReferencia")) PrestaFields.Add("anoReferencia", new COMPONENTS.Data.LongField("anoReferencia", "", null, true));
			if (AllFields || Contains(FieldNames, "recebimento")) PrestaFields.Add("recebimento", new COMPONENTS.Data.TextField("recebimento", "", null, true));
			if (AllFields || Contains(FieldNames, "ANO_VENCIMENTO")) PrestaFields.Add("ANO_VENCIMENTO", new COMPONENTS.Data.LongField("ANO_VENCIMENTO", "", null, true));
			if (AllFields || Contains(FieldNames, "MES_VENCIMENTO")) PrestaFields.Add("MES_VENCIMENTO", new COMPONENTS.Data.LongField("MES_VENCIMENTO", "", null, true));

            if (!AllFields) {
				Dictionary<String, COMPONENTS.Data.FieldBase> Fields = new Dictionary<String, COMPONENTS.Data.FieldBase>();
				foreach (String Field in FieldNames) Fields.Add(Field, PrestaFields[Field]);
				PrestaFields = Fields;
			}
			return PrestaFields;
		} //CreateItemFields

		public override void Validate(GeneralDataProvider provider) {
			;
		} //Validate
	}; //belravel_CONS_CONTASARECEBERItem

	//'*****************************************
	//'Declara a classe de manipulação da tabela
	//'*****************************************

	public class belravel_CONS_CONTASARECEBERDataProvider : GeneralDataProvider {

		//'Referências para campos do banco - facilita a inclusão de itens em campos de outros provedores
		public COMPONENTS.Data.FieldBase this[String ColumnName] { get { return Item[ColumnName]; } }

		//'Cria os campos das tabelas. Apenas informações, não pode conter parametros
		public override Dictionary<String, COMPONENTS.Data.FieldBase> CreateItemFields() {
			return belravel_CONS_CONTASARECEBERItem.CreateItemFields(true);
		} //CreateItemFields

		//'Inicia o provedor que gerencia atualizações na tabela
		public belravel_CONS_CONTASARECEBERDataProvider(IGeneralDataProvider BasePage, String TableName, String DataBaseName, String IndexName, String Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
		} //belravel_CONS_CONTASARECEBERDataProvider

		//'Retorna as expressões de filtro que faz a seleção do registro atual (Usar no final da expressão).
		public override String ProviderFilterExpression() {
			return GetFilterExpression(belravel_CONS_CONTASARECEBERItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
		} //ProviderFilterExpression

		//'Retorna a string contendo os nomes dos campos usados para selecionar o registro atual. Usado por ProviderFilterExpression e CreateCmdParameter
		public override String[] GetUniqueKeyFields() {
			return null;
		} //GetUniqueKeyFields
	}; //belravel_CONS_CONTASARECEBERDataProvider
}; //PROJETO.DataProviders

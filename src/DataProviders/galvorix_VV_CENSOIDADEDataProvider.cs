using System;
using System.Collections.Generic;

namespace PROJETO.DataProviders {

	//'******************************************
	//'Declara a classe de implementação da tabela
	//'******************************************

	public class galvorix_VV_CENSOIDADEItem : GeneralDataProviderItem {
		private readonly String DataBaseName;
		private COMPONENTS.Data.DataAccessObject _Dao;

		public COMPONENTS.Data.DataAccessObject Dao {
			get {
				if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		} //Dao

		//'Inicia o item da tabela com todos os campos default
		public galvorix_VV_CENSOIDADEItem(String DataBaseName) : this(DataBaseName, true, new String[] { }) {
		} //New

		//'Inicia o item da tabela com os Campos/Alias definidos na string Fields.
		public galvorix_VV_CENSOIDADEItem(String DataBaseName, params String[] FieldNames) : this(DataBaseName, false, FieldNames) {
		} //New

		//'Inicia o item da tabela
		private galvorix_VV_CENSOIDADEItem(String DataBaseName, bool AllFields, params String[] FieldNames) {
			this.DataBaseName = DataBaseName; //Nome do banco
			Fields = CreateItemFields(AllFields, FieldNames); //Campos
		}  //galvorix_VV_CENSOIDADEItem

		// Cria os campos de acordo com FieldNames. Se AllFields for verdadeiro retorna todos os campos
		public static Dictionary<String, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params String[] FieldNames) {
			Dictionary<String, COMPONENTS.Data.FieldBase> PrestaFields = new Dictionary<String, COMPONENTS.Data.FieldBase>();
			if (AllFields || Contains(FieldNames, "Situacao")) PrestaFields.Add("Situacao", new COMPONENTS.Data.TextField("Situacao", "", null, true));
			if (AllFields || Contains(FieldNames, "TotalMembros")) PrestaFields.Add("TotalMembros", new COMPONENTS.Data.LongField("TotalMembros", "", null, true));
			if (AllFields || Contains(FieldNames, "TotalCrianca")) PrestaFields.Add("TotalCrianca", new COMPONENTS.Data.LongField("TotalCrianca", "", null, true));
			if (AllFields || Contains(FieldNames, "TotalAdolescente")) PrestaFields.Add("TotalAdolescente", new COMPONENTS.Data.LongField("TotalAdolescente", "", null, true));
			if (AllFields || Contains(FieldNames, "TotalJovem")) PrestaFields.Add("TotalJovem", new COMPONENTS.Data.LongField("TotalJovem", "", null, true));
			if (AllFields || Contains(FieldNames, "TotalAdulto")) PrestaFields.Add("TotalAdulto", new COMPONENTS.Data.LongField("TotalAdulto", "", null, true));
			if (AllFields || Contains(FieldNames, "TotalIdoso")) PrestaFields.Add("TotalIdoso", new COMPONENTS.Data.TextField("TotalIdoso", "", null, true));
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
	}; //galvorix_VV_CENSOIDADEItem

	//'*****************************************
	//'Declara a classe de manipulação da tabela
	//'*****************************************

	public class galvorix_VV_CENSOIDADEDataProvider : GeneralDataProvider {

		//'Referências para campos do banco - facilita a inclusão de itens em campos de outros provedores
		public COMPONENTS.Data.FieldBase this[String ColumnName] { get { return Item[ColumnName]; } }

		//'Cria os campos das tabelas. Apenas informações, não pode conter parametros
		public override Dictionary<String, COMPONENTS.Data.FieldBase> CreateItemFields() {
			return galvorix_VV_CENSOIDADEItem.CreateItemFields(true);
		} //CreateItemFields

		//'Inicia o provedor que gerencia atualizações na tabela
		public galvorix_VV_CENSOIDADEDataProvider(IGeneralDataProvider BasePage, String TableName, String DataBaseName, String IndexName, String Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
		} //galvorix_VV_CENSOIDADEDataProvider

		//'Retorna as expressões de filtro que faz a seleção do registro atual (Usar no final da expressão).
		public override String ProviderFilterExpression() {
			return GetFilterExpression(galvorix_VV_CENSOIDADEItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
		} //ProviderFilterExpression

		//'Retorna a string contendo os nomes dos campos usados para selecionar o registro atual. Usado por ProviderFilterExpression e CreateCmdParameter
		public override String[] GetUniqueKeyFields() {
			return null;
		} //GetUniqueKeyFields
	}; //galvorix_VV_CENSOIDADEDataProvider
}; //PROJETO.DataProviders

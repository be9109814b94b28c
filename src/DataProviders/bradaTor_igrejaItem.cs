/*
 * Describes the fields of a church table row and the data provider that loads it. A static
 * CreateItemFields builds either every column or a requested subset. The provider reuses that
 * method for its full field set and for a key-only filter item. The key here is id, which is
 * created unconditionally and used by the PK_igreja index.
 */
using COMPONENTS;
using System.Collections.Generic;
using System.Web;
using COMPONENTS.Data;

namespace PROJETO.DataProviders {
	public class bradaTor_igrejaItem : GeneralDataProviderItem {
		private string DataBaseName;
		DataAccessObject _Dao;
		public DataAccessObject Dao {
			get {
				// Created on first use from the constructor's database name and reused afterwards.
				if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}

		public bradaTor_igrejaItem(string DataBaseName) : this(DataBaseName, true, new string[] { }) { }
		public bradaTor_igrejaItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }
		private bradaTor_igrejaItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}

		/// <summary>
		/// Example: FieldNames {"nome", "id"} first yields id then nome, and the reorder step
		/// returns nome, id. Requesting a name that is not listed, or the same name twice, throws
		/// when the reordered map is built.
		/// </summary>
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
			Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();
			// Always added, even when not requested, and the only field built with false as its
			// last argument.
			Fields.Add("id", new IntegerField("id", "", null, false));
			if (AllFields || Contains(FieldNames, "codigo")) Fields.Add("codigo", new TextField("codigo", "", null, true));
			// Several free-text columns, such as nome, the colour columns and the social links,
			// use MemoField rather than TextField.
			if (AllFields || Contains(FieldNames, "nome")) Fields.Add("nome", new MemoField("nome", "", null, true));
			if (AllFields || Contains(FieldNames, "foneSecretaria")) Fields.Add("foneSecretaria", new TextField("foneSecretaria", "", null, true));
			if (AllFields || Contains(FieldNames, "contatoWhatsApp")) Fields.Add("contatoWhatsApp", new TextField("contatoWhatsApp", "", null, true));
			if (AllFields || Contains(FieldNames, "foneFinanceiro")) Fields.Add("foneFinanceiro", new TextField("foneFinanceiro", "", null, true));
			if (AllFields || Contains(FieldNames, "corPrimaria")) Fields.Add("corPrimaria", new MemoField("corPrimaria", "", null, true));
			if (AllFields || Contains(FieldNames, "corSecundaria")) Fields.Add("corSecundaria", new MemoField("corSecundaria", "", null, true));
			if (AllFields || Contains(FieldNames, "img01")) Fields.Add("img01", new TextField("img01", "", null, true));
			if (AllFields || Contains(FieldNames, "img02")) Fields.Add("img02", new TextField("img02", "", null, true));
			if (AllFields || Contains(FieldNames, "img03")) Fields.Add("img03", new TextField("img03", "", null, true));
			if (AllFields || Contains(FieldNames, "faceBook")) Fields.Add("faceBook", new MemoField("faceBook", "", null, true));
			if (AllFields || Contains(FieldNames, "youTube")) Fields.Add("youTube", new MemoField("youTube", "", null, true));
			if (AllFields || Contains(FieldNames, "instagram")) Fields.Add("instagram", new MemoField("instagram", "", null, true));
			if (AllFields || Contains(FieldNames, "googloMap")) Fields.Add("googloMap", new MemoField("googloMap", "", null, true));
			if (AllFields || Contains(FieldNames, "cnpj")) Fields.Add("cnpj", new TextField("cnpj", "", null, true));
			if (AllFields || Contains(FieldNames, "CriadoEm")) Fields.Add("CriadoEm", new DateField("CriadoEm", "", null, true));
			if (AllFields || Contains(FieldNames, "CriadoPor")) Fields.Add("CriadoPor", new TextField("CriadoPor", "", null, true));
			if (AllFields || Contains(FieldNames, "AtualizadoEm")) Fields.Add("AtualizadoEm", new DateField("AtualizadoEm", "", null, true));
			if (AllFields || Contains(FieldNames, "AtualizadoPor")) Fields.Add("AtualizadoPor", new TextField("AtualizadoPor", "", null, true));
			if (AllFields || Contains(FieldNames, "website")) Fields.Add("website", new TextField("website", "", null, true));
			if (AllFields || Contains(FieldNames, "pastor_presidente")) Fields.Add("pastor_presidente", new TextField("pastor_presidente", "", null, true));
			if (AllFields || Contains(FieldNames, "tesoureiro")) Fields.Add("tesoureiro", new TextField("tesoureiro", "", null, true));

			// Keeps only the requested names, in request order, so id is dropped unless it was
			// requested.
			if (!AllFields) {
				Dictionary<string, FieldBase> NewFields = new Dictionary<string, FieldBase>();
				foreach(string F in FieldNames) {
					NewFields.Add(F, Fields[F]);
				}
				Fields = NewFields;
			}
			return Fields;
		}

		public override void Validate(GeneralDataProvider provider) {
		}
	}

	public class bradaTor_igrejaDataProvider : GeneralDataProvider {
		public FieldBase this[string ColumnName] { get {
				return Item[ColumnName];
			}
		}

		public override Dictionary<string, FieldBase> CreateItemFields() {
			return bradaTor_igrejaItem.CreateItemFields(true);
		}

		public bradaTor_igrejaDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) :
			base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
		}

		/// <summary>
		/// Only PK_igreja produces a parameter, on id; any other index leaves Parameters empty.
		/// </summary>
		public override void CreateUniqueParameter() {
			Parameters.Clear();
			switch(IndexName) {
			case "PK_igreja":
				CreateParameter("id");
				break;
			}
		}

		/// <summary>
		/// Repeats the key parameter before deferring to the base implementation.
		/// </summary>
		public override void CreateParameters() {
			Parameters.Clear();
			switch(IndexName) {
			case "PK_igreja":
				CreateParameter("id");
				break;
			}
			base.CreateParameters();
		}

		/// <summary>
		/// Filters on an item that contains only id.
		/// </summary>
		public override string ProviderFilterExpression() {
			return GetFilterExpression(bradaTor_igrejaItem.CreateItemFields(false, GetUniqueKeyFields()));
		}

		/// <summary>
		/// Single key, matching the PK_igreja parameter.
		/// </summary>
		public override string[] GetUniqueKeyFields() {
			return new string[] { "id" };
		}
	}
}

/*
 * Describes the fields of a members table row and the data provider that loads and filters it.
 * belravel_membrosItem builds its field map through the static CreateItemFields.
 * belravel_membrosDataProvider uses the same method for the full row and for the key-only item
 * behind its filter expression. RolMembro is the unique key: it is the only column the PK_membros
 * index turns into a parameter, and the only field added whether or not it was requested.
 */
using COMPONENTS;
using System.Collections.Generic;
using System.Web;
using COMPONENTS.Data;

namespace PROJETO.DataProviders {
	public class belravel_membrosItem : GeneralDataProviderItem {
		private string DataBaseName;
		/// <summary>
		/// Created on first use of Dao from the database name given to the constructor, then reused
		/// for this item.
		/// </summary>
		DataAccessObject _Dao;
		public DataAccessObject Dao {
			get {
				if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}

		/// <summary>
		/// Passing true builds every column; the empty name array is then ignored.
		/// </summary>
		public belravel_membrosItem(string DataBaseName) : this(DataBaseName, true, new string[] { }) { }
		/// <summary>
		/// Builds only the named columns, in the order given.
		/// </summary>
		public belravel_membrosItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }
		private belravel_membrosItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}

		/// <summary>
		/// Example: with AllFields false and FieldNames {"Email", "Nome"}, the first pass adds
		/// Nome, RolMembro and Email in declaration order. The second pass rebuilds the map as
		/// Email, Nome, so RolMembro stays only when it is requested. A name that matches no column
		/// makes Fields[F] throw KeyNotFoundException, and a repeated name makes NewFields.Add
		/// throw ArgumentException.
		/// </summary>
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
			Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();
			if (AllFields || Contains(FieldNames, "id")) Fields.Add("id", new IntegerField("id", "", null, true));
			if (AllFields || Contains(FieldNames, "Igreja")) Fields.Add("Igreja", new TextField("Igreja", "", null, true));
			if (AllFields || Contains(FieldNames, "Nome")) Fields.Add("Nome", new TextField("Nome", "", null, true));
			if (AllFields || Contains(FieldNames, "foto")) Fields.Add("foto", new TextField("foto", "", null, true));
			if (AllFields || Contains(FieldNames, "Celula")) Fields.Add("Celula", new IntegerField("Celula", "", null, true));
			if (AllFields || Contains(FieldNames, "Distrito")) Fields.Add("Distrito", new IntegerField("Distrito", "", null, true));
			if (AllFields || Contains(FieldNames, "Coordenacao")) Fields.Add("Coordenacao", new IntegerField("Coordenacao", "", null, true));
			if (AllFields || Contains(FieldNames, "Supervisao")) Fields.Add("Supervisao", new IntegerField("Supervisao", "", null, true));
			if (AllFields || Contains(FieldNames, "Discipulador")) Fields.Add("Discipulador", new TextField("Discipulador", "", null, true));
			// Added unconditionally, and the only field here whose last constructor argument is
			// false.
			Fields.Add("RolMembro", new IntegerField("RolMembro", "", null, false));
			if (AllFields || Contains(FieldNames, "TelCelular")) Fields.Add("TelCelular", new TextField("TelCelular", "", null, true));
			if (AllFields || Contains(FieldNames, "TelFixo")) Fields.Add("TelFixo", new TextField("TelFixo", "", null, true));
			if (AllFields || Contains(FieldNames, "Email")) Fields.Add("Email", new TextField("Email", "", null, true));
			if (AllFields || Contains(FieldNames, "Sexo")) Fields.Add("Sexo", new TextField("Sexo", "", null, true));
			if (AllFields || Contains(FieldNames, "EstadoCivil")) Fields.Add("EstadoCivil", new TextField("EstadoCivil", "", null, true));
			if (AllFields || Contains(FieldNames, "Nascimento")) Fields.Add("Nascimento", new DateField("Nascimento", "", null, true));
			if (AllFields || Contains(FieldNames, "Naturalidade")) Fields.Add("Naturalidade", new TextField("Naturalidade", "", null, true));
			if (AllFields || Contains(FieldNames, "Situacao")) Fields.Add("Situacao", new TextField("Situacao", "", null, true));
			if (AllFields || Contains(FieldNames, "MOTIVO")) Fields.Add("MOTIVO", new TextField("MOTIVO", "", null, true));
			if (AllFields || Contains(FieldNames, "Conversao")) Fields.Add("Conversao", new DateField("Conversao", "", null, true));
			if (AllFields || Contains(FieldNames, "Batismo")) Fields.Add("Batismo", new DateField("Batismo", "", null, true));
			if (AllFields || Contains(FieldNames, "CEP")) Fields.Add("CEP", new TextField("CEP", "", null, true));
			if (AllFields || Contains(FieldNames, "Logradouro")) Fields.Add("Logradouro", new TextField("Logradouro", "", null, true));
			if (AllFields || Contains(FieldNames, "Bairro")) Fields.Add("Bairro", new TextField("Bairro", "", null, true));
			if (AllFields || Contains(FieldNames, "Numero")) Fields.Add("Numero", new IntegerField("Numero", "", null, true));
			if (AllFields || Contains(FieldNames, "Complemento")) Fields.Add("Complemento", new TextField("Complemento", "", null, true));
			if (AllFields || Contains(FieldNames, "Localidade")) Fields.Add("Localidade", new TextField("Localidade", "", null, true));
			if (AllFields || Contains(FieldNames, "UF")) Fields.Add("UF", new TextField("UF", "", null, true));
			if (AllFields || Contains(FieldNames, "CPF")) Fields.Add("CPF", new TextField("CPF", "", null, true));
			if (AllFields || Contains(FieldNames, "RG")) Fields.Add("RG", new TextField("RG", "", null, true));
			if (AllFields || Contains(FieldNames, "FormacaoAcademica")) Fields.Add("FormacaoAcademica", new TextField("FormacaoAcademica", "", null, true));
			if (AllFields || Contains(FieldNames, "Profissao")) Fields.Add("Profissao", new TextField("Profissao", "", null, true));
			if (AllFields || Contains(FieldNames, "Pai")) Fields.Add("Pai", new TextField("Pai", "", null, true));
			if (AllFields || Contains(FieldNames, "Mae")) Fields.Add("Mae", new TextField("Mae", "", null, true));
			if (AllFields || Contains(FieldNames, "CriadoEm")) Fields.Add("CriadoEm", new DateField("CriadoEm", "", null, true));
			if (AllFields || Contains(FieldNames, "AtualizadoEm")) Fields.Add("AtualizadoEm", new DateField("AtualizadoEm", "", null, true));
			if (AllFields || Contains(FieldNames, "AtualizadoPor")) Fields.Add("AtualizadoPor", new TextField("AtualizadoPor", "", null, true));
			if (AllFields || Contains(FieldNames, "CriadoPor")) Fields.Add("CriadoPor", new TextField("CriadoPor", "", null, true));
			if (AllFields || Contains(FieldNames, "idFuncao")) Fields.Add("idFuncao", new LongField("idFuncao", "", null, true));
			if (AllFields || Contains(FieldNames, "Funcao")) Fields.Add("Funcao", new TextField("Funcao", "", null, true));
			if (AllFields || Contains(FieldNames, "GrauMinisterial")) Fields.Add("GrauMinisterial", new TextField("GrauMinisterial", "", null, true));
			if (AllFields || Contains(FieldNames, "idNucleo")) Fields.Add("idNucleo", new LongField("idNucleo", "", null, true));
			if (AllFields || Contains(FieldNames, "nomeNucleo")) Fields.Add("nomeNucleo", new TextField("nomeNucleo", "", null, true));
			if (AllFields || Contains(FieldNames, "senha")) Fields.Add("senha", new TextField("senha", "", null, true));
			if (AllFields || Contains(FieldNames, "conjuge")) Fields.Add("conjuge", new TextField("conjuge", "", null, true));
			if (AllFields || Contains(FieldNames, "DtApresentacaoCrianca")) Fields.Add("DtApresentacaoCrianca", new DateField("DtApresentacaoCrianca", "", null, true));
			if (AllFields || Contains(FieldNames, "ObsMembro")) Fields.Add("ObsMembro", new MemoField("ObsMembro", "", null, true));
			if (AllFields || Contains(FieldNames, "CC_ID")) Fields.Add("CC_ID", new LongField("CC_ID", "", null, true));

			// Rebuilds the map in request order and drops any field that was added but not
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

		/// <summary>
		/// Adds no checks, so field values are accepted as they are at this level.
		/// </summary>
		public override void Validate(GeneralDataProvider provider) {
		}
	}

	public class belravel_membrosDataProvider : GeneralDataProvider {
		/// <summary>
		/// Shortcut to the named field of the provider's current Item.
		/// </summary>
		public FieldBase this[string ColumnName] { get {
				return Item[ColumnName];
			}
		}

		/// <summary>
		/// Always supplies the full column set.
		/// </summary>
		public override Dictionary<string, FieldBase> CreateItemFields() {
			return belravel_membrosItem.CreateItemFields(true);
		}

		/// <summary>
		/// Forwards table, database, index and name to the base, with an empty string and false as
		/// the last two arguments.
		/// </summary>
		public belravel_membrosDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) :
			base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
		}

		/// <summary>
		/// Only the PK_membros index yields a parameter, on RolMembro; for any other IndexName the
		/// cleared Parameters stay empty.
		/// </summary>
		public override void CreateUniqueParameter() {
			Parameters.Clear();
			switch(IndexName) {
			case "PK_membros":
				CreateParameter("RolMembro");
				break;
			}
		}

		/// <summary>
		/// Puts the same key parameter in place as CreateUniqueParameter, then defers to the base
		/// implementation.
		/// </summary>
		public override void CreateParameters() {
			Parameters.Clear();
			switch(IndexName) {
			case "PK_membros":
				CreateParameter("RolMembro");
				break;
			}
			base.CreateParameters();
		}

		/// <summary>
		/// Builds the filter from an item holding only RolMembro, the single key field, so the
		/// expression covers only that column.
		/// </summary>
		public override string ProviderFilterExpression() {
			return GetFilterExpression(belravel_membrosItem.CreateItemFields(false, GetUniqueKeyFields()));
		}

		/// <summary>
		/// Must stay in step with the index switch above: RolMembro is both the PK_membros
		/// parameter and the only filter key.
		/// </summary>
		public override string[] GetUniqueKeyFields() {
			return new string[] { "RolMembro" };
		}
	}
}

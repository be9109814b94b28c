/*
 * Defines the field layout of a member table and a data provider that reads it by its RolMembro
 * key. CreateItemFields builds a typed field (integer, long, text, date or memo) for each column,
 * either all of them or only the ones requested. The item calls it for its own Fields, and the
 * provider calls it for the full column set and for the key-only dictionary passed to
 * GetFilterExpression. GetUniqueKeyFields, the PK_membros parameter and the always-present
 * RolMembro field name the same column, so changing the key means changing all three places.
 */
namespace PROJETO.DataProviders
{
	using COMPONENTS.Data; 

	public class galvorix_membrosItem : GeneralDataProviderItem 
	{
		/// <summary>
		/// Kept only so Dao can look up its data access object on first use.
		/// </summary>
		private string DataBaseName;
		private COMPONENTS.Data.DataAccessObject _Dao;

		public COMPONENTS.Data.DataAccessObject Dao
		{
			get
			{
				// Lazily created: the first read calls Utility.GetDAO, and later reads return the
				// same instance.
				if(_Dao == null)
					_Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}

		/// <summary>
		/// Loads every column by passing AllFields as true with an empty name list.
		/// </summary>
		public galvorix_membrosItem(string DataBaseName): this(DataBaseName, true) 
		{
		}

		/// <summary>
		/// Restricts the item to the named columns, whose names must match the dictionary keys
		/// built in CreateItemFields exactly; passing an explicitly empty array leaves Fields
		/// empty.
		/// </summary>
		public galvorix_membrosItem(string DataBaseName, params string[] FieldNames): this(DataBaseName, false, FieldNames) 
		{
		}
		
		/// <summary>
		/// Both public constructors end here.
		/// </summary>
		private galvorix_membrosItem(string DataBaseName, bool AllFields, params string[] FieldNames): base() 
		{
			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}

		
		/// <summary>
		/// Each column is added only when AllFields is set or FieldNames names it, except
		/// RolMembro, which is added every time so the key is always available. When AllFields is
		/// false, the dictionary is rebuilt in the order of FieldNames. For (false, "Nome",
		/// "Email"), the first pass holds Nome, RolMembro and Email, and the result holds Nome then
		/// Email, dropping RolMembro. A name not built here makes the Fields[FieldName] lookup
		/// throw, and a name given twice makes Add throw.
		/// </summary>
		public static System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			var Fields = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
			if(AllFields || Contains(FieldNames, "id")) Fields.Add("id", new COMPONENTS.Data.IntegerField("id", "", null, true));
			if(AllFields || Contains(FieldNames, "Igreja")) Fields.Add("Igreja", new COMPONENTS.Data.TextField("Igreja", "", null, true));
			if(AllFields || Contains(FieldNames, "Nome")) Fields.Add("Nome", new COMPONENTS.Data.TextField("Nome", "", null, true));
			if(AllFields || Contains(FieldNames, "foto")) Fields.Add("foto", new COMPONENTS.Data.TextField("foto", "", null, true));
			if(AllFields || Contains(FieldNames, "Celula")) Fields.Add("Celula", new COMPONENTS.Data.IntegerField("Celula", "", null, true));
			if(AllFields || Contains(FieldNames, "Distrito")) Fields.Add("Distrito", new COMPONENTS.Data.IntegerField("Distrito", "", null, true));
			if(AllFields || Contains(FieldNames, "Coordenacao")) Fields.Add("Coordenacao", new COMPONENTS.Data.IntegerField("Coordenacao", "", null, true));
			if(AllFields || Contains(FieldNames, "Supervisao")) Fields.Add("Supervisao", new COMPONENTS.Data.IntegerField("Supervisao", "", null, true));
			if(AllFields || Contains(FieldNames, "Discipulador")) Fields.Add("Discipulador", new COMPONENTS.Data.TextField("Discipulador", "", null, true));
			// The key column skips the AllFields/Contains check, and it is created with false as
			// its last argument where every other field passes true.
			Fields.Add("RolMembro", new COMPONENTS.Data.IntegerField("RolMembro", "", null, false));
		
			if(AllFields || Contains(FieldNames, "TelCelular")) Fields.Add("TelCelular", new COMPONENTS.Data.TextField("TelCelular", "", null, true));
			if(AllFields || Contains(FieldNames, "TelFixo")) Fields.Add("TelFixo", new COMPONENTS.Data.TextField("TelFixo", "", null, true));
			if(AllFields || Contains(FieldNames, "Email")) Fields.Add("Email", new COMPONENTS.Data.TextField("Email", "", null, true));
			if(AllFields || Contains(FieldNames, "Sexo")) Fields.Add("Sexo", new COMPONENTS.Data.TextField("Sexo", "", null, true));
			if(AllFields || Contains(FieldNames, "EstadoCivil")) Fields.Add("EstadoCivil", new COMPONENTS.Data.TextField("EstadoCivil", "", null, true));
			if(AllFields || Contains(FieldNames, "Nascimento")) Fields.Add("Nascimento", new COMPONENTS.Data.DateField("Nascimento", "", null, true));
			if(AllFields || Contains(FieldNames, "Naturalidade")) Fields.Add("Naturalidade", new COMPONENTS.Data.TextField("Naturalidade", "", null, true));
			if(AllFields || Contains(FieldNames, "Situacao")) Fields.Add("Situacao", new COMPONENTS.Data.TextField("Situacao", "", null, true));
			if(AllFields || Contains(FieldNames, "MOTIVO")) Fields.Add("MOTIVO", new COMPONENTS.Data.TextField("MOTIVO", "", null, true));
			if(AllFields || Contains(FieldNames, "Conversao")) Fields.Add("Conversao", new COMPONENTS.Data.DateField("Conversao", "", null, true));
			if(AllFields || Contains(FieldNames, "Batismo")) Fields.Add("Batismo", new COMPONENTS.Data.DateField("Batismo", "", null, true));
			if(AllFields || Contains(FieldNames, "CEP")) Fields.Add("CEP", new COMPONENTS.Data.TextField("CEP", "", null, true));
			if(AllFields || Contains(FieldNames, "Logradouro")) Fields.Add("Logradouro", new COMPONENTS.Data.TextField("Logradouro", "", null, true));
			if(AllFields || Contains(FieldNames, "Bairro")) Fields.Add("Bairro", new COMPONENTS.Data.TextField("Bairro", "", null, true));
			if(AllFields || Contains(FieldNames, "Numero")) Fields.Add("Numero", new COMPONENTS.Data.IntegerField("Numero", "", null, true));
			if(AllFields || Contains(FieldNames, "Complemento")) Fields.Add("Complemento", new COMPONENTS.Data.TextField("Complemento", "", null, true));
			if(AllFields || Contains(FieldNames, "Localidade")) Fields.Add("Localidade", new COMPONENTS.Data.TextField("Localidade", "", null, true));
			if(AllFields || Contains(FieldNames, "UF")) Fields.Add("UF", new COMPONENTS.Data.TextField("UF", "", null, true));
			if(AllFields || Contains(FieldNames, "CPF")) Fields.Add("CPF", new COMPONENTS.Data.TextField("CPF", "", null, true));
			if(AllFields || Contains(FieldNames, "RG")) Fields.Add("RG", new COMPONENTS.Data.TextField("RG", "", null, true));
			if(AllFields || Contains(FieldNames, "FormacaoAcademica")) Fields.Add("FormacaoAcademica", new COMPONENTS.Data.TextField("FormacaoAcademica", "", null, true));
			if(AllFields || Contains(FieldNames, "Profissao")) Fields.Add("Profissao", new COMPONENTS.Data.TextField("Profissao", "", null, true));
			if(AllFields || Contains(FieldNames, "Pai")) Fields.Add("Pai", new COMPONENTS.Data.TextField("Pai", "", null, true));
			if(AllFields || Contains(FieldNames, "Mae")) Fields.Add("Mae", new COMPONENTS.Data.TextField("Mae", "", null, true));
			if(AllFields || Contains(FieldNames, "CriadoEm")) Fields.Add("CriadoEm", new COMPONENTS.Data.DateField("CriadoEm", "", null, true));
			if(AllFields || Contains(FieldNames, "AtualizadoEm")) Fields.Add("AtualizadoEm", new COMPONENTS.Data.DateField("AtualizadoEm", "", null, true));
			if(AllFields || Contains(FieldNames, "AtualizadoPor")) Fields.Add("AtualizadoPor", new COMPONENTS.Data.TextField("AtualizadoPor", "", null, true));
			if(AllFields || Contains(FieldNames, "CriadoPor")) Fields.Add("CriadoPor", new COMPONENTS.Data.TextField("CriadoPor", "", null, true));
			// idFuncao, idNucleo and CC_ID use LongField, unlike the IntegerField columns.
			if(AllFields || Contains(FieldNames, "idFuncao")) Fields.Add("idFuncao", new COMPONENTS.Data.LongField("idFuncao", "", null, true));
			if(AllFields || Contains(FieldNames, "Funcao")) Fields.Add("Funcao", new COMPONENTS.Data.TextField("Funcao", "", null, true));
			if(AllFields || Contains(FieldNames, "GrauMinisterial")) Fields.Add("GrauMinisterial", new COMPONENTS.Data.TextField("GrauMinisterial", "", null, true));
			if(AllFields || Contains(FieldNames, "idNucleo")) Fields.Add("idNucleo", new COMPONENTS.Data.LongField("idNucleo", "", null, true));
			if(AllFields || Contains(FieldNames, "nomeNucleo")) Fields.Add("nomeNucleo", new COMPONENTS.Data.TextField("nomeNucleo", "", null, true));
			if(AllFields || Contains(FieldNames, "senha")) Fields.Add("senha", new COMPONENTS.Data.TextField("senha", "", null, true));
			if(AllFields || Contains(FieldNames, "conjuge")) Fields.Add("conjuge", new COMPONENTS.Data.TextField("conjuge", "", null, true));
			if(AllFields || Contains(FieldNames, "DtApresentacaoCrianca")) Fields.Add("DtApresentacaoCrianca", new COMPONENTS.Data.DateField("DtApresentacaoCrianca", "", null, true));
			// ObsMembro is the only MemoField in the layout.
			if(AllFields || Contains(FieldNames, "ObsMembro")) Fields.Add("ObsMembro", new COMPONENTS.Data.MemoField("ObsMembro", "", null, true));
			if(AllFields || Contains(FieldNames, "CC_ID")) Fields.Add("CC_ID", new COMPONENTS.Data.LongField("CC_ID", "", null, true));
			// Skipped when AllFields is true, so FieldNames is ignored in that case.
			if(!AllFields)
			{
				var FieldsFiltered = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
				foreach(string FieldName in FieldNames) FieldsFiltered.Add(FieldName, Fields[FieldName]);
				Fields = FieldsFiltered;
			}
			return Fields;
		}
		public override void Validate(GeneralDataProvider provider)
		{
		}
	}

	public class galvorix_membrosDataProvider : GeneralDataProvider
	{
	
		/// <summary>
		/// Forwards to the base Item indexer by column name.
		/// </summary>
		public COMPONENTS.Data.FieldBase this[string ColumnName]
		{
			get
			{
				return Item[ColumnName];
			}
		}
		
		public override System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields()
		{
			// The provider's full layout is the all-columns set, so it includes RolMembro
			// alongside every optional column.
			return galvorix_membrosItem.CreateItemFields(true);
		}
		
		public galvorix_membrosDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : 
				base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{	
		}		
	
		public override void CreateUniqueParameter()
		{
			// Cleared first so repeated calls don't pile up parameters. Only the PK_membros index
			// adds the RolMembro parameter; other index names leave the list empty.
			Parameters.Clear();
			switch(IndexName)
			{
				case "PK_membros": 
					CreateParameter("RolMembro"); 
					break;
			}
		}
		
		public override void CreateParameters()
		{
			// Same key parameter as CreateUniqueParameter, put in place before
			// base.CreateParameters runs.
			Parameters.Clear();
			switch(IndexName)
			{
				case "PK_membros": 
					CreateParameter("RolMembro"); 
					break;
			}

			base.CreateParameters();
		}
		
		public override string ProviderFilterExpression()
		{
			// Traces as CreateItemFields(false, "RolMembro"): only RolMembro is built and kept, so
			// the filter is expressed over the key column alone.
			return GetFilterExpression(galvorix_membrosItem.CreateItemFields(false, GetUniqueKeyFields()));
		}
    
		public override string[] GetUniqueKeyFields()
		{
			// Must name the same column as the PK_membros parameter; id here is an ordinary
			// optional field, not the key.
			return new string[]{"RolMembro"};
		}
	}
}

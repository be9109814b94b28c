using COMPONENTS.Data;
using System.Data.Common;
using System.Collections.Generic;


namespace PROJETO.DataProviders
{
	/// <summary>
	/// Representa um item do DataProvider galvorix_igrejaDataProvider.
	/// </summary> 
	public class galvorix_igrejaItem : GeneralDataProviderItem
	{
	    private string DataBaseName;
	    private DataAccessObject _Dao;

		public DataAccessObject Dao 
		{
			get 
			{ 
				// The DAO is created from DataBaseName on first access and reused afterwards.
				if(_Dao == null)
					_Dao = Utility.GetDAO(DataBaseName);
				return _Dao; 
			}
		}


		/// <summary>
		/// Inicializa uma nova instância da classe galvorix_igrejaDataProvider.galvorix_igrejaItem.
		/// </summary> 
		public galvorix_igrejaItem(string DataBaseName) : this(DataBaseName, true)
		{
		}


		/// <summary>
		/// Inicializa uma nova instância da classe galvorix_igrejaItem.
		/// </summary>
		/// <param name="DataBaseName">Nome da conexão ou do banco de dados onde estão estruturados os dados a serem carregados por esse item do (DataProvider).</param>
		/// <param name="FieldNames">Lista de campos que serão usados pelo DataProvider necessários para preencher o objeto,também injetados na própria instância.</param>
		public galvorix_igrejaItem(string DataBaseName, params string[] FieldNames) :
            this(DataBaseName, false, FieldNames)
		{
		}


		/// <summary>
		/// Inicializa uma nova instância da classe galvorix_igrejaItem.
		/// </summary>
		/// <param name="DataBaseName">Nome da conexão ou do banco de dados onde estão estruturados os dados a serem carregados por esse item do (DataProvider).</param>
		/// <param name="AllFields">Indica se serão todos os campos da tabela</param>
		/// <param name="FieldNames">Campos que serão inicializados.Usado principalmente pelo primary key do item</param>
		private galvorix_igrejaItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
			// The single-argument constructor arrives here with AllFields true, so all 25 fields
			// are created.
			Fields = CreateItemFields(AllFields, FieldNames);
		}

		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
            Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();
			// "id" is added even when it is not requested, and it is the only field built with
			// false as its last argument.
			Fields.Add("id", new IntegerField("id", "", null, false));
			if(AllFields || Contains(FieldNames,"codigo"))
				Fields.Add("codigo", new TextField("codigo", "", null , true));
			if(AllFields || Contains(FieldNames,"nome"))
				Fields.Add("nome", new MemoField("nome", "", null , true));
			if(AllFields || Contains(FieldNames,"foneSecretaria"))
				Fields.Add("foneSecretaria", new TextField("foneSecretaria", "", null , true));
			if(AllFields || Contains(FieldNames,"contatoWhatsApp"))
				Fields.Add("contatoWhatsApp", new TextField("contatoWhatsApp", "", null , true));
			if(AllFields || Contains(FieldNames,"foneFinanceiro"))
				Fields.Add("foneFinanceiro", new TextField("foneFinanceiro", "", null , true));
			if(AllFields || Contains(FieldNames,"corPrimaria"))
				Fields.Add("corPrimaria", new MemoField("corPrimaria", "", null , true));
			if(AllFields || Contains(FieldNames,"corSecundaria"))
				Fields.Add("corSecundaria", new MemoField("corSecundaria", "", null , true));
			if(AllFields || Contains(FieldNames,"img01"))
				Fields.Add("img01", new TextField("img01", "", null , true));
			if(AllFields || Contains(FieldNames,"img02"))
				Fields.Add("img02", new TextField("img02", "", null , true));
			if(AllFields || Contains(FieldNames,"img03"))
				Fields.Add("img03", new TextField("img03", "", null , true));
			if(AllFields || Contains(FieldNames,"faceBook"))
				Fields.Add("faceBook", new MemoField("faceBook", "", null , true));
			if(AllFields || Contains(FieldNames,"youTube"))
				Fields.Add("youTube", new MemoField("youTube", "", null , true));
			if(AllFields || Contains(FieldNames,"instagram"))
				Fields.Add("instagram", new MemoField("instagram", "", null , true));
			if(AllFields || Contains(FieldNames,"googloMap"))
				Fields.Add("googloMap", new MemoField("googloMap", "", null , true));
			if(AllFields || Contains(FieldNames,"cnpj"))
				Fields.Add("cnpj", new TextField("cnpj", "", null , true));
			if(AllFields || Contains(FieldNames,"CriadoEm"))
				Fields.Add("CriadoEm", new DateField("CriadoEm", "", null , true));
			if(AllFields || Contains(FieldNames,"CriadoPor"))
				Fields.Add("CriadoPor", new TextField("CriadoPor", "", null , true));
			if(AllFields || Contains(FieldNames,"AtualizadoEm"))
				Fields.Add("AtualizadoEm", new DateField("AtualizadoEm", "", null , true));
			if(AllFields || Contains(FieldNames,"AtualizadoPor"))
				Fields.Add("AtualizadoPor", new TextField("AtualizadoPor", "", null , true));
			if(AllFields || Contains(FieldNames,"website"))
				Fields.Add("website", new TextField("website", "", null , true));
			if(AllFields || Contains(FieldNames,"pastor_presidente"))
				Fields.Add("pastor_presidente", new TextField("pastor_presidente", "", null , true));
			if(AllFields || Contains(FieldNames,"tesoureiro"))
				Fields.Add("tesoureiro", new TextField("tesoureiro", "", null , true));
			if(AllFields || Contains(FieldNames,"jurisdicao"))
				Fields.Add("jurisdicao", new TextField("jurisdicao", "", null , true));
			if(AllFields || Contains(FieldNames,"contaibilidadeBRADATOR"))
				Fields.Add("contaibilidadeBRADATOR", new BooleanField("contaibilidadeBRADATOR", "", null , true));
			    
            // The rebuild keeps only the requested names, in request order, so "id" is dropped
            // unless listed. For example, ("nome") gives just nome, while ("id", "nome") gives id,
            // then nome.
            if(!AllFields)
            {
                Dictionary<string, FieldBase> _Fields = new Dictionary<string, FieldBase>();
                // An unknown name throws KeyNotFoundException, and a repeated name throws
                // ArgumentException.
                foreach(string s in FieldNames)
                    _Fields.Add(s, Fields[s]);
                Fields = _Fields;
            }

			return Fields;
		}

		/// <summary>
		/// Valida o item antes da inserção ou edição.
		/// </summary>
		/// <param name="provider">DataProvider do qual o item pertence.</param>
		public override void Validate(GeneralDataProvider provider)
		{
		}
	}
}

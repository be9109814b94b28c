using COMPONENTS.Data;
using System.Data.Common;
using System.Collections.Generic;


namespace PROJETO.DataProviders
{
	/// <summary>
	/// Representa um item do DataProvider galvorix_VV_MESES_USADOSDataProvider.
	/// </summary> 
	public class galvorix_VV_MESES_USADOSItem : GeneralDataProviderItem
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
		/// Inicializa uma nova instância da classe galvorix_VV_MESES_USADOSDataProvider.galvorix_VV_MESES_USADOSItem.
		/// </summary> 
		public galvorix_VV_MESES_USADOSItem(string DataBaseName) : this(DataBaseName, true)
		{
		}


		/// <summary>
		/// Inicializa uma nova instância da classe galvorix_VV_MESES_USADOSItem.
		/// </summary>
		/// <param name="DataBaseName">Nome da conexão ou do banco de dados onde estão estruturados os dados a serem carregados por esse item do (DataProvider).</param>
		/// <param name="FieldNames">Lista de campos que serão usados pelo DataProvider necessários para preencher o objeto,também injetados na própria instância.</param>
		public galvorix_VV_MESES_USADOSItem(string DataBaseName, params string[] FieldNames) :
            this(DataBaseName, false, FieldNames)
		{
		}


		/// <summary>
		/// Inicializa uma nova instância da classe galvorix_VV_MESES_USADOSItem.
		/// </summary>
		/// <param name="DataBaseName">Nome da conexão ou do banco de dados onde estão estruturados os dados a serem carregados por esse item do (DataProvider).</param>
		/// <param name="AllFields">Indica se serão todos os campos da tabela</param>
		/// <param name="FieldNames">Campos que serão inicializados.Usado principalmente pelo primary key do item</param>
		private galvorix_VV_MESES_USADOSItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
			// The single-argument constructor arrives here with AllFields true and no names, so
			// all four fields are created.
			Fields = CreateItemFields(AllFields, FieldNames);
		}

		/// <summary>
		/// With AllFields false, only the named fields are built, in the order given. For example,
		/// ("Mes", "mesReferencia") yields Mes, then mesReferencia. An unknown name throws
		/// KeyNotFoundException, and a repeated name throws ArgumentException.
		/// </summary>
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
            Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();
			if(AllFields || Contains(FieldNames,"mesReferencia"))
				Fields.Add("mesReferencia", new LongField("mesReferencia", "", null , true));
			if(AllFields || Contains(FieldNames,"anoReferencia"))
				Fields.Add("anoReferencia", new LongField("anoReferencia", "", null , true));
			if(AllFields || Contains(FieldNames,"mesAtivo"))
				Fields.Add("mesAtivo", new BooleanField("mesAtivo", "", null , true));
			if(AllFields || Contains(FieldNames,"Mes"))
				Fields.Add("Mes", new TextField("Mes", "", null , true));
			    
            // Rebuilding from FieldNames is what makes the result follow the caller's order.
            if(!AllFields)
            {
                Dictionary<string, FieldBase> _Fields = new Dictionary<string, FieldBase>();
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

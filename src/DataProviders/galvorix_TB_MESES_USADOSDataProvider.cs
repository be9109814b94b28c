using COMPONENTS.Data;
using System.Data.Common;
using System.Collections.Generic;


namespace PROJETO.DataProviders
{
	/// <summary>
	/// Representa o DataProvider do objeto de dados belravel_TB_MESES_USADOS.
	/// </summary>
	public class galvorix_TB_MESES_USADOSDataProvider : GeneralDataProvider
	{
		/// <summary>
		/// Recupera o campo atual.
		/// </summary>		
		public FieldBase this[string ColumnName]
		{
			get
			{
				return Item[ColumnName];
			}
		}

		/// <summary>
		/// AllFields is true, so every column is built, the same set a galvorix_TB_MESES_USADOSItem
		/// gets from its one-argument constructor.
		/// </summary>
		public override Dictionary<string, FieldBase> CreateItemFields()
		{
			return galvorix_TB_MESES_USADOSItem.CreateItemFields(true);
		}

	 	
		/// <summary>
		/// Inicializa uma nova instância da classe galvorix_TB_MESES_USADOSDataProvider.
		/// </summary>
		/// <param name="BasePage">Interface que requisita uma instância da classe.</param>
		/// <param name="TableName">Nome da tabela onde estão os dados a serem carregados por esse DataProvider.</param>
		/// <param name="DatabaseName">Nome da conexão ou do banco de dados onde estão os dados a serem carregados por esse DataProvider.</param>
		/// <param name="IndexName">Índice que serão usados nas instruções SELECT do DataProvider.</param>
		/// <param name="Name">Nome do DataProvider.</param>
		public galvorix_TB_MESES_USADOSDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) 
		      : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{
			
		}

		/// <summary>
		/// Cria os parâmetros de query do datasource(PRIVADO).
		/// </summary>
		public override void CreateUniqueParameter()
		{
			// Cleared first so repeated calls do not stack parameters; an IndexName other than
			// PK_TB_MESES_USADOS leaves the list empty.
			Parameters.Clear();

			switch(IndexName)
			{

                    // The two key parameters are created in the same order GetUniqueKeyFields
                    // lists them.
                    case "PK_TB_MESES_USADOS": CreateParameter("mesReferencia");
                    CreateParameter("anoReferencia");
                             break;

               
			}
		}

		/// <summary>
		/// Cria os parâmetros de query do datasource(PRIVADO).
		/// </summary>
		public override void CreateParameters()
		{
			Parameters.Clear();

			switch (IndexName)
			{
				
                    case "PK_TB_MESES_USADOS": CreateParameter("mesReferencia");
                    CreateParameter("anoReferencia");
                             break;

               
			}

            // Runs only after the key parameters are in place; CreateUniqueParameter stops without
            // this call.
            base.CreateParameters();
		}


		public override string ProviderFilterExpression()
		{
			return GetFilterExpression(galvorix_TB_MESES_USADOSItem.CreateItemFields(false, GetUniqueKeyFields()));
		}

		/// <summary>
		/// Both names must exist in galvorix_TB_MESES_USADOSItem.CreateItemFields with this exact
		/// casing, or the lookup in ProviderFilterExpression throws KeyNotFoundException.
		/// </summary>
		public override string[] GetUniqueKeyFields()
		{
            return new string[] { 
				"mesReferencia",
				"anoReferencia"
			};
		}
	}
}

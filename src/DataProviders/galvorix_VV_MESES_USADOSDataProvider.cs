using COMPONENTS.Data;
using System.Data.Common;
using System.Collections.Generic;


namespace PROJETO.DataProviders
{
	/// <summary>
	/// Representa o DataProvider do objeto de dados galvorix_VV_MESES_USADOS.
	/// </summary>
	public class galvorix_VV_MESES_USADOSDataProvider : GeneralDataProvider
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

		public override Dictionary<string, FieldBase> CreateItemFields()
		{
			return galvorix_VV_MESES_USADOSItem.CreateItemFields(true);
		}

	 	
		/// <summary>
		/// Inicializa uma nova instância da classe galvorix_VV_MESES_USADOSDataProvider.
		/// </summary>
		/// <param name="BasePage">Interface que requisita uma instância da classe.</param>
		/// <param name="TableName">Nome da tabela onde estão os dados a serem carregados por esse DataProvider.</param>
		/// <param name="DatabaseName">Nome da conexão ou do banco de dados onde estão os dados a serem carregados por esse DataProvider.</param>
		/// <param name="IndexName">Índice que serão usados nas instruções SELECT do DataProvider.</param>
		/// <param name="Name">Nome do DataProvider.</param>
		public galvorix_VV_MESES_USADOSDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) 
		      : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{
			
		}

		public override string ProviderFilterExpression()
		{
			return GetFilterExpression(galvorix_VV_MESES_USADOSItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
		}

		public override string[] GetUniqueKeyFields()
		{
            return null;
		}
	}
}

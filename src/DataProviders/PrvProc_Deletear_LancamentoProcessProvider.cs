/*
 * Binds the delete process to a TB_LANCAMENTO provider. It uses the caller's table and database
 * names, key PK_TB_LANCAMENTO and the name Deletear_Lancamento, which ExecutePreDefinedProcess
 * adds to AllParentItems.
 */
namespace PROJETO.DataProviders
{
	public partial class PrvProc_Deletear_LancamentoProcessProvider : GeneralProvider
	{
		public galvorix_TB_LANCAMENTODataProvider DataProvider;
		public PrvProc_Deletear_LancamentoProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
		{
			MainProvider = Provider;
			DataProvider = new galvorix_TB_LANCAMENTODataProvider(MainProvider, TableName, DataBaseName, "PK_TB_LANCAMENTO", "Deletear_Lancamento");
			DataProvider.PageProvider = this;
		}
		/// <summary>
		/// Returns null for every provider.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			return null;
		}
	}
}

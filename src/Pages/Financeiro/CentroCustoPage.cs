/*
 * Binds form 33285 to the TB_CENTRO_CUSTO table of the galvorix database and gives the page's data
 * work to ProvCentroCustoPageProvider, with no combo mappings of its own.
 */
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>33285 CentroCustoPage: the cost centres (TB_CENTRO_CUSTO).</summary>
	public class CentroCustoPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_CENTRO_CUSTO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "33285"; } }
		protected override GeneralProvider CreatePageProvider() { return new ProvCentroCustoPageProvider(this); }
	}
}

/*
 * Shows form 36431's TB_LANCAMENTO entries and their grid, with both the record and the grid
 * limited to the logged user's cost centre through the CC_ID condition.
 */
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>36431 ListaLancamentoCentroCusto: the entries (CONS_LANCAMENTO_COMPLETOS) of the logged user's cost centre.</summary>
	public class ListaLancamentoCentroCusto : FinanceiroPage
	{
		public override string TableName { get { return "TB_LANCAMENTO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "36431"; } }
		protected override GeneralProvider CreatePageProvider()
		{
			var Provider = new PrvListaLancamentoCentroCustoPageProvider(this);
			DataProvider.StartFilter = CostCentre(DataProvider, "CC_ID");
			// The grid gets the same CC_ID condition, built from the page's DataProvider. This
			// keeps the page record and the grid rows within one cost centre, and the condition is
			// set before ListAll is called.
			Provider.ListaLancamentoCentroCusto_Grid1Provider.DataProvider.StartFilter = CostCentre(DataProvider, "CC_ID");
			ListAll(Provider.ListaLancamentoCentroCusto_Grid1Provider, "LANC_ID");
			return Provider;
		}
	}
}

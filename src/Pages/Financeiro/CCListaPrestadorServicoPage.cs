using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>36499 CCListaPrestadorServicoPage: the logged user's cost centre and its service providers (TB_CORRENTISTA
	/// of that cost centre whose kind is PrestadorServico).</summary>
	public class CCListaPrestadorServicoPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_CENTRO_CUSTO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "36499"; } }
		protected override GeneralProvider CreatePageProvider()
		{
			var Provider = new PrvCCListaPrestadorServicoPageProvider(this);
			DataProvider.StartFilter = CostCentre(DataProvider, "CC_ID");
			Provider.listacorrentista_GridCORProvider.DataProvider.StartFilter = CostCentre(DataProvider, "CC_ID") + " AND `COR_TIPO` = 'PrestadorServico'";
			return Provider;
		}
	}
}

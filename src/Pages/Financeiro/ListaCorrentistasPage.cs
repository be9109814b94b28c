using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>33270 ListaCorrentistasPage: the list of payers and payees (grid of TB_CORRENTISTA).</summary>
	public class ListaCorrentistasPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_PARAMETRO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "33270"; } }
		protected override GeneralProvider CreatePageProvider() { return new ProvListaCorrentistaPageProvider(this); }
	}
}

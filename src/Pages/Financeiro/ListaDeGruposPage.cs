using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>33275 ListaDeGruposPage: the list of category groups (grid of galvorix TB_GRUPO_CATEGORIA).</summary>
	public class ListaDeGruposPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_PARAMETRO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "33275"; } }
		protected override GeneralProvider CreatePageProvider() { return new ProvListaDeGruposPageProvider(this); }
	}
}

using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>33284 GrupoCategoriaPage: the category groups (TB_GRUPO_CATEGORIA through galvorix_TB_GRUPO_CATEGORIADataProvider,
	/// in galvorix like its list 33275 and the views; the entry pages' group combos read bradaTor's copy).</summary>
	public class GrupoCategoriaPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_GRUPO_CATEGORIA"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "33284"; } }
		protected override GeneralProvider CreatePageProvider() { return new ProvGrupoCategoriaPageProvider(this); }
	}
}

using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>30234 ConfiguracoesPage: the finance parameters (the single TB_PARAMETRO row read by EnvironmentVariable):
	/// transfer category (always 1), the contributions' account and cost centre, the missionary shares and categories.</summary>
	public class ConfiguracoesPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_PARAMETRO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "30234"; } }
		protected override GeneralProvider CreatePageProvider() { return new ProvConfiguracaoPageProvider(this); }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> {
			{ "CBCategoriaDefault", "PAR_CAT_TRANSF" }, { "ComboBox1", "CC_SAIDA_CONTRIBUICAOMM" }, { "ComboBox2", "PAR_CENTROCUSTO" },
			{ "ComboBox3", "CAT_MISSOES_AM" }, { "ComboBox4", "CAT_MISSOES_NACIONAL" } }; } }
	}
}

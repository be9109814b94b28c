using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35180 PlanoContasPage: the chart of accounts (TB_PLANO_CONTA) with its nature (Credora/Devedora) and the accounts grid.</summary>
	public class PlanoContasPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_PLANO_CONTA"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35180"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvPlanoContasPageProvider(this); }
		/// <summary>CBDistrito lists the accounts ("codigo-Descricao-Reduz"); the table has no column for it, so it is a form input.</summary>
		protected override string[] FormFields { get { return new[] { "ContaSuperior" }; } }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox1", "natureza" }, { "CBDistrito", "ContaSuperior" } }; } }
	}
}

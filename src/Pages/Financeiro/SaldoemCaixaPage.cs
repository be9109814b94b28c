using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>34975 SaldoemCaixaPage: the initial cash balance (TB_SALDO_INICAL) of a month of the current year.</summary>
	public class SaldoemCaixaPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_SALDO_INICAL"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "34975"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvSaldoEmCaixaPageProvider(this); }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox1", "Mes" } }; } }
	}
}

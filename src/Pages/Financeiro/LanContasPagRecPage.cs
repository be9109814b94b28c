using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35617 LanContasPagRecPage: enters a payable or receivable (TB_LANCAMENTO, unpaid unless marked) with its
	/// cost centre, group, category, account, payee and member.</summary>
	public class LanContasPagRecPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_LANCAMENTO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35617"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvLanContasPagRecPageProvider(this); }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> {
			{ "ComboBox1", "LANC_TIPO" }, { "ComboBox2", "CC_ID" }, { "ComboBox5", "GC_ID" }, { "ComboBox4", "CAT_ID" }, { "ComboBox3", "CT_ID" },
			{ "CBCorrentista", "COR_ID" }, { "ComboBox7", "id_membro" } }; } }
	}
}

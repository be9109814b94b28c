/*
 * Runs form 35614's list of payable entries. CreatePageProvider builds the provider and passes its
 * grid to ListAll. ComboFields links six combos to the form fields named in FormFields. The
 * Filtrar process passes those form fields, each paired with a grid column, to FilterGrid on the
 * grid's data provider.
 */
using System;
using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35614 ContasaPagarPage: the unpaid expenses (grid CONS_CONTASAPAGAR), filtered by category, payee, cost
	/// centre, account, due state (Vencida/À Vencer) and due month; the record is the entry (TB_LANCAMENTO) to edit.</summary>
	public class ContasaPagarPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_LANCAMENTO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35614"; } }
		protected override GeneralProvider CreatePageProvider()
		{
			var Provider = new PrvContasaPagarPageProvider(this);
			// ListAll receives the grid's own provider, not the page's, together with LANC_ID.
			ListAll(Provider.ContasaPagarPage_Grid1Provider, "LANC_ID");
			return Provider;
		}
		protected override string[] FormFields { get { return new[] { "Categoria", "Correntista", "CentroCusto", "Conta", "pagamento", "MES_VENCIMENTO" }; } }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> {
			{ "ComboBox11", "Categoria" }, { "ComboBox2", "Correntista" }, { "ComboBox4", "CentroCusto" }, { "ComboBox6", "Conta" },
			{ "ComboBox5", "pagamento" }, { "CBMes", "MES_VENCIMENTO" } }; } }
		/// <summary>
		/// The cast works only while CreatePageProvider returns PrvContasaPagarPageProvider, so the
		/// two must change together. After the empty string, the arguments come in pairs of a
		/// column and a form field. For example, CAT_ID pairs with Categoria, which ComboBox11
		/// fills. The pagamento field is passed again as its own column name.
		/// </summary>
		protected override Dictionary<string, Action> Processes { get { return new Dictionary<string, Action> {
			{ "Filtrar", () => FilterGrid(((PrvContasaPagarPageProvider)PageProvider).ContasaPagarPage_Grid1Provider.DataProvider, "",
				"CAT_ID", "Categoria", "COR_ID", "Correntista", "CC_ID", "CentroCusto", "CT_ID", "Conta", "pagamento", "pagamento", "MES_VENCIMENTO", "MES_VENCIMENTO") } }; } }
	}
}

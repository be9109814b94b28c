/*
 * Runs form 35615's list of receivable entries. The provider's ContasaaReceberPage_Grid1Provider
 * goes to ListAll. Six combos fill the form fields in FormFields, and Filtrar passes those fields,
 * each paired with a grid column, to FilterGrid on that grid's data provider.
 */
using System;
using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35615 ContasaReceberPage: the unpaid receipts (grid CONS_CONTASARECEBER), filtered by category, payer, cost
	/// centre, account, state (Em atraso/À receber) and due month; the record is the entry (TB_LANCAMENTO) to edit.</summary>
	public class ContasaReceberPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_LANCAMENTO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35615"; } }
		protected override GeneralProvider CreatePageProvider()
		{
			var Provider = new PrvContasaReceberPageProvider(this);
			// The grid provider name ContasaaReceberPage_Grid1Provider has a doubled "a". It must
			// be used exactly as the provider spells it, here and in Processes.
			ListAll(Provider.ContasaaReceberPage_Grid1Provider, "LANC_ID");
			return Provider;
		}
		protected override string[] FormFields { get { return new[] { "Categoria", "Correntista", "CentroCusto", "Conta", "recebimento", "MES_VENCIMENTO" }; } }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> {
			{ "ComboBox11", "Categoria" }, { "ComboBox2", "Correntista" }, { "ComboBox4", "CentroCusto" }, { "ComboBox6", "Conta" },
			{ "ComboBox3", "recebimento" }, { "CBMes", "MES_VENCIMENTO" } }; } }
		/// <summary>
		/// The cast depends on CreatePageProvider returning PrvContasaReceberPageProvider. The
		/// trailing arguments are column/field pairs: for example, COR_ID pairs with Correntista,
		/// filled by ComboBox2. The recebimento field, filled by ComboBox3, is passed as its own
		/// column name.
		/// </summary>
		protected override Dictionary<string, Action> Processes { get { return new Dictionary<string, Action> {
			{ "Filtrar", () => FilterGrid(((PrvContasaReceberPageProvider)PageProvider).ContasaaReceberPage_Grid1Provider.DataProvider, "",
				"CAT_ID", "Categoria", "COR_ID", "Correntista", "CC_ID", "CentroCusto", "CT_ID", "Conta", "recebimento", "recebimento", "MES_VENCIMENTO", "MES_VENCIMENTO") } }; } }
	}
}

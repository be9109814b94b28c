using System;
using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>36452 LancamentoReceitaCCPage: a cost-centre user's receipts; the provider stores his cost centre
	/// (LoggedObsUser) and the page and its grid show only that cost centre's entries.</summary>
	public class LancamentoReceitaCCPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_LANCAMENTO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "36452"; } }
		protected override GeneralProvider CreatePageProvider()
		{
			var Provider = new PrvLancamentoReceitaCCPagePageProvider(this);
			DataProvider.StartFilter = CostCentre(DataProvider, "CC_ID");
			Provider.GridLancamentoEntradaCentroCustoProvider.DataProvider.StartFilter = CostCentre(DataProvider, "CC_ID");
			return Provider;
		}
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> {
			{ "GC_ID", "GC_ID" }, { "ComboBox1", "CAT_ID" }, { "CT_ID", "CT_ID" }, { "ComboBox5", "id_membro" },
			{ "CBCorrentista", "COR_ID" }, { "ComboBox4", "forma_pagamento" } }; } }
		protected override Dictionary<string, Action> Processes { get { return new Dictionary<string, Action> { { "Excluir lançamento", DeleteEntry } }; } }
	}
}

using System;
using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>36429 LancamentoCC: a cost-centre user's receipts and expenses; accounts and members of his cost centre
	/// only, his cost centre stored by the provider, the page showing only its entries.</summary>
	public class LancamentoCC : FinanceiroPage
	{
		public override string TableName { get { return "TB_LANCAMENTO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "36429"; } }
		protected override GeneralProvider CreatePageProvider()
		{
			var Provider = new PrvLancamentoCCPageProvider(this);
			DataProvider.StartFilter = CostCentre(DataProvider, "CC_ID");
			return Provider;
		}
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> {
			{ "CBTipo", "LANC_TIPO" }, { "GC_ID", "GC_ID" }, { "CBCategoria", "CAT_ID" }, { "CBConta", "CT_ID" }, { "CBCorrentista", "COR_ID" },
			{ "ComboBox1", "id_membro" }, { "ComboBox2", "forma_pagamento" }, { "CBMes", "mesReferencia" } }; } }
		protected override Dictionary<string, string> ControlFields { get { return new Dictionary<string, string> { { "TxtAno", "anoReferencia" } }; } }
		protected override Dictionary<string, Action> Processes { get { return new Dictionary<string, Action> { { "Excluir lançamento", DeleteEntry } }; } }
	}
}

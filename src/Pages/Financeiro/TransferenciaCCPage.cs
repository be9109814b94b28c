using System;
using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>36496 TransferenciaCCPage: a cost-centre user's transfers between the accounts of his cost centre (the
	/// provider stores it as both sides' cost centre); the page shows only his transfers.</summary>
	public class TransferenciaCCPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_TRANSFERENCIA"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "36496"; } }
		protected override GeneralProvider CreatePageProvider()
		{
			var Provider = new PrvTransferenciaCCPageProvider(this);
			DataProvider.StartFilter = CostCentre(DataProvider, "TF_CC_ORIGEM");
			return Provider;
		}
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> {
			{ "CBCOrigem", "TF_CT_ORIGEM" }, { "CBCDestino", "TF_CT_DESTINO" } }; } }
		protected override Dictionary<string, Action> Processes { get { return new Dictionary<string, Action> { { "Excluir transferência", DeleteTransfer } }; } }
	}
}

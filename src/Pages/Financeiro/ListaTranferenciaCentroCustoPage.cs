/*
 * Limits the transfer list of form 36495 to transfers whose origin or destination is the logged
 * user's cost centre.
 */
using System;
using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>36495 ListaTranferenciaCentroCustoPage: the transfers from or to the logged user's cost centre; Excluir_Transferencia deletes the shown one.</summary>
	public class ListaTranferenciaCentroCustoPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_TRANSFERENCIA"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "36495"; } }
		protected override GeneralProvider CreatePageProvider()
		{
			var Provider = new PrvListaTranferenciaCentroCustoPageProvider(this);
			// The parentheses keep the two CostCentre conditions as one OR condition; a transfer
			// from another centre into the user's centre still matches through TF_CC_DESTINO.
			string Mine = "(" + CostCentre(DataProvider, "TF_CC_ORIGEM") + " OR " + CostCentre(DataProvider, "TF_CC_DESTINO") + ")";
			DataProvider.StartFilter = Mine;
			// The grid gets the same filter as the page, so neither shows another centre's
			// transfers.
			Provider.ListaTransf_CCProvider.DataProvider.StartFilter = Mine;
			// ListAll runs after the grid's filter has been set.
			ListAll(Provider.ListaTransf_CCProvider, "TF_ID");
			return Provider;
		}
		protected override Dictionary<string, Action> Processes { get { return new Dictionary<string, Action> { { "Excluir transferência", DeleteTransfer } }; } }
	}
}

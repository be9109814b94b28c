/*
 * Hosts the transfers list of form 33271 on TB_PARAMETRO, with the grid provider set up through
 * ListAll before the page receives the provider.
 */
using System;
using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>33271 ListTransferenciasPage: all transfers (grid CONS_TRANFERENCIA); Excluir_Transferencia deletes the transfer whose TF_ID is given.</summary>
	public class ListTransferenciasPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_PARAMETRO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "33271"; } }
		protected override GeneralProvider CreatePageProvider()
		{
			var Provider = new ProvListaTransferenciaPageProvider(this);
			// The grid provider is set up with TF_ID inside provider creation, before the provider
			// is returned.
			ListAll(Provider.ListaTransf_Grid1Provider, "TF_ID");
			return Provider;
		}
		/// <summary>
		/// TF_ID is declared as a form field because the page's table is TB_PARAMETRO, not the
		/// transfers table.
		/// </summary>
		protected override string[] FormFields { get { return new[] { "TF_ID" }; } }
		protected override Dictionary<string, Action> Processes { get { return new Dictionary<string, Action> { { "Excluir transferência", DeleteTransfer } }; } }
	}
}

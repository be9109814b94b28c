/*
 * Maps the transfer form 33279 with no cost-centre filter. The user picks both cost centres in
 * ComboBox1 and ComboBox2, beside the origin and destination accounts.
 */
using System;
using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>33279 TransferenciaPage: a transfer (TB_TRANSFERENCIA) from an account and cost centre to another; Excluir_Transferencia deletes it.</summary>
	public class TransferenciaPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_TRANSFERENCIA"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "33279"; } }
		protected override GeneralProvider CreatePageProvider() { return new ProvTransferenciaPageProvider(this); }
		/// <summary>
		/// Account combos map to TF_CT_ORIGEM and TF_CT_DESTINO, cost-centre combos to TF_CC_ORIGEM
		/// and TF_CC_DESTINO.
		/// </summary>
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> {
			{ "CBCOrigem", "TF_CT_ORIGEM" }, { "CBCDestino", "TF_CT_DESTINO" }, { "ComboBox1", "TF_CC_ORIGEM" }, { "ComboBox2", "TF_CC_DESTINO" } }; } }
		/// <summary>
		/// Same caption and action as the list pages' delete button.
		/// </summary>
		protected override Dictionary<string, Action> Processes { get { return new Dictionary<string, Action> { { "Excluir transferência", DeleteTransfer } }; } }
	}
}

/*
 * Binds receipt entry to galvorix TB_LANCAMENTO for form 35225 and wires the page's combos and
 * four buttons into the FinanceiroPage machinery, which dispatches them by caption. Two buttons
 * run the local LaunchReceipt or the inherited DeleteEntry; the other two give Recibo.Send this
 * page, a sender delegate, the id column and a subject, so sending refuses an unsaved entry or one
 * without that member or payer.
 */
using System;
using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35225 LancamentoReceitaPage: receipts (TB_LANCAMENTO, type Receita, paid) with the entries grid; starts
	/// Lancar_Entrada (a receipt of the chosen category) and Deletear_Lancamento.</summary>
	public class LancamentoReceitaPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_LANCAMENTO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35225"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvLancamentoReceitaPageProvider(this); }
		/// <summary>
		/// Each pair maps a control name to the column it edits; GC_ID and CT_ID use controls named
		/// after their own columns.
		/// </summary>
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> {
			{ "GC_ID", "GC_ID" }, { "ComboBox1", "CAT_ID" }, { "ComboBox2", "CC_ID" }, { "CT_ID", "CT_ID" },
			{ "ComboBox5", "id_membro" }, { "CBCorrentista", "COR_ID" }, { "ComboBox4", "forma_pagamento" } }; } }
		protected override Dictionary<string, Action> Processes { get { return new Dictionary<string, Action> {
			{ "Lançar entrada", LaunchReceipt }, { "Excluir lançamento", DeleteEntry },
			{ "Enviar comprovante ao membro", () => Recibo.Send(this, EmailComprovanteContribuicaoSendEmail.Send, "id_membro", "Comprovante de contribuição") },
			{ "Enviar comprovante ao correntista", () => Recibo.Send(this, EmailComprovanteCorrentistaSendEmail.Send, "COR_ID", "Comprovante de contribuição") } }; } }

		/// <summary>Lancar_Entrada: checks the form and inserts the receipt through Processo_Lancar_Receita.</summary>
		private void LaunchReceipt()
		{
			// The form is checked before any parameter is read, so the process never starts from a
			// form that fails the check.
			CheckForm();
			// The keys are the process's own parameter names, so a rename on either side breaks
			// the mapping; only LANC_DATA is read through Date, and CC_ID comes from ComboBox2.
			RunPreDefinedProcess(new Processo_Lancar_ReceitaProcessProvider(this), new Dictionary<string, object> {
				{ "ParamDes", Value("LANC_DESCRICAO") }, { "ParamDataLanc", Date("LANC_DATA") }, { "ParamValor", Value("LANC_VALOR") },
				{ "ParamCategoria", Value("CAT_ID") }, { "ParamConta", Value("CT_ID") }, { "ParamCentroCusto", Value("CC_ID") },
				{ "ParamRolMembro", Value("id_membro") }, { "ParamForma", Value("forma_pagamento") } });
		}
	}
}

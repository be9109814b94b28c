/*
 * Configures the full entries page for form 35219 on TB_LANCAMENTO: its combos, the reference-year
 * text box, three attachment columns and six buttons. The three attachment buttons run page
 * processes named by a string, anexo1/2/3_processo, and the two receipt buttons give Recibo.Send a
 * different sender and id column each.
 */
using System;
using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35219 LancamentosPage: receipts and expenses (TB_LANCAMENTO) with category, account, cost centre, payer,
	/// the entry's attachments (anexo1/2/3_processo, uploaded by S3Helper) and Deletear_Lancamento.</summary>
	public class LancamentosPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_LANCAMENTO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35219"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvLancamentosPageProvider(this); }
		/// <summary>
		/// Each file column maps to a name ending in the form id 35219, e.g. anexo2 to anexo235219.
		/// </summary>
		protected override Dictionary<string, string> FileFields { get { return new Dictionary<string, string> { { "nota_recibo", "nota_recibo35219" }, { "anexo2", "anexo235219" }, { "anexo3", "anexo335219" } }; } }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> {
			{ "CBTipo", "LANC_TIPO" }, { "CBCentroCusto", "CC_ID" }, { "GC_ID", "GC_ID" }, { "CBCategoria", "CAT_ID" }, { "CBConta", "CT_ID" },
			{ "CBCorrentista", "COR_ID" }, { "ComboBox1", "id_membro" }, { "ComboBox2", "forma_pagamento" }, { "CBMes", "mesReferencia" } }; } }
		/// <summary>
		/// The reference year is typed in TxtAno, while the month is picked in CBMes.
		/// </summary>
		protected override Dictionary<string, string> ControlFields { get { return new Dictionary<string, string> { { "TxtAno", "anoReferencia" } }; } }
		/// <summary>
		/// Both receipt buttons use the subject Recibo, to which Recibo.Send appends the entry's
		/// LANC_ID.
		/// </summary>
		protected override Dictionary<string, Action> Processes { get { return new Dictionary<string, Action> {
			{ "Anexar nota/recibo", () => RunPageProcess("anexo1_processo") },
			{ "Anexar recibo", () => RunPageProcess("anexo2_processo") },
			{ "Anexar outros", () => RunPageProcess("anexo3_processo") },
			{ "Excluir lançamento", DeleteEntry },
			{ "Enviar recibo ao membro", () => Recibo.Send(this, EmailrecibomembroSendEmail.Send, "id_membro", "Recibo") },
			{ "Enviar recibo ao correntista", () => Recibo.Send(this, EnviaremailreciboSendEmail.Send, "COR_ID", "Recibo") } }; } }
	}
}

using System;
using System.Globalization;
using PROJETO.DataPages;

namespace PROJETO.Pages
{
	/// <summary>The "send receipt" buttons of the entry pages: the saved entry (TB_LANCAMENTO) shown on the page goes by e-mail
	/// through one of the first commit's senders (EmailComprovanteContribuicao, Emailrecibomembro: to the member id_membro;
	/// EmailComprovanteCorrentista, Enviaremailrecibo: to the correntista COR_ID), with its category as the type, its date,
	/// value and payment form. A sender that answers false (its template is missing) or fails is reported as the button's error.</summary>
	public static class Recibo
	{
		public delegate bool Sender(string Tipo, string Data, string Id, string Valor, string Forma, string Assunto);

		public static void Send(GeneralDataPage Page, Sender Sender, string IdField, string Subject)
		{
			if (Page.DataProvider.Item == null || Page.DataProvider.PageNumber == 0) throw new InvalidOperationException("Grave o lançamento antes de enviar o comprovante.");
			string Id = Convert.ToString(Page.Stored(IdField));
			if (Id == "") throw new InvalidOperationException(IdField == "COR_ID" ? "O lançamento não tem correntista." : "O lançamento não tem membro.");
			CultureInfo Brasil = CultureInfo.GetCultureInfo("pt-BR");
			object Data = Page.Stored("LANC_DATA");
			if (!Sender(Convert.ToString(Page.Stored("CAT_NOME")),
				Data is DateTime ? ((DateTime)Data).ToString("dd/MM/yyyy", Brasil) : Convert.ToString(Data),
				Id,
				Convert.ToDecimal(Page.Stored("LANC_VALOR") ?? 0m).ToString("N2", Brasil),
				Convert.ToString(Page.Stored("forma_pagamento")),
				Subject + " nº " + Page.Stored("LANC_ID")))
				throw new InvalidOperationException("O e-mail não foi enviado: o modelo do e-mail não foi encontrado.");
		}
	}
}

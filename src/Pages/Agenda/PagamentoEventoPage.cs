using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35190 PagamentoEventoPage: the payment of an event registration: date, amount, form; confirms it (Status "Inscrito").</summary>
	public class PagamentoEventoPage : GeneralDataPage
	{
		public override string TableName { get { return "inscritosEventosGeral"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35190"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvPagamentoEventoPageProvider(this); }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox2", "forma_pagamento" } }; } }
	}
}

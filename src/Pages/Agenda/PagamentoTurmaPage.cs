using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35193 PagamentoTurmaPage: the payment of a class registration: date, amount, form; confirms it (Status "Inscrito").</summary>
	public class PagamentoTurmaPage : GeneralDataPage
	{
		public override string TableName { get { return "inscritosCursos"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35193"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvPagamentoTurmaPageProvider(this); }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox2", "forma_pagamento" } }; } }
	}
}

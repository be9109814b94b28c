/*
 * Declares the visitor registration form over inscritosEventosGeral in galvorix, served by
 * CadastroVisitanteEventosPageProvider; ComboFields pairs five combos with the event, identifier,
 * status, district and payment columns.
 */
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35068 CadastroVisitanteEventosPage: registration of a visitor or other person in an event (inscritosEventosGeral, participante "Outros").</summary>
	public class CadastroVisitanteEventosPage : GeneralDataPage
	{
		public override string TableName { get { return "inscritosEventosGeral"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35068"; } }
		protected override GeneralProvider CreatePageProvider() { return new CadastroVisitanteEventosPageProvider(this); }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox1", "idEvento" }, { "ComboBox3", "Identificador" }, { "ComboBox4", "Status" }, { "ComboBox5", "Distrito" }, { "ComboBox2", "forma_pagamento" } }; } }
		/// <summary>
		/// Adds one pair, the key AUX_eventosGeral.id with the idEvento column, the same column
		/// ComboBox1 is paired with.
		/// </summary>
		protected override Dictionary<string, string> AuxParameters { get { return new Dictionary<string, string> { { "AUX_eventosGeral.id", "idEvento" } }; } }
	}
}

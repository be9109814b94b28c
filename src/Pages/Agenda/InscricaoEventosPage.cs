/*
 * Binds event-registration form 35066 to the inscritosEventosGeral table with five combo boxes and
 * one auxiliary parameter drawn from the registration.
 */
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35066 InscricaoEventosPage: registration of a member in an event (inscritosEventosGeral, participante "Membro"), the member's data copied from membros.</summary>
	public class InscricaoEventosPage : GeneralDataPage
	{
		public override string TableName { get { return "inscritosEventosGeral"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35066"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvInscricaoEventosPageProvider(this); }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox1", "idEvento" }, { "CBRolMembro", "RolMembro" }, { "ComboBox3", "Identificador" }, { "ComboBox4", "Status" }, { "ComboBox2", "forma_pagamento" } }; } }
		/// <summary>
		/// Maps the auxiliary key AUX_eventosGeral.id to the registration's idEvento field, tying
		/// the auxiliary event row to the event chosen in ComboBox1.
		/// </summary>
		protected override Dictionary<string, string> AuxParameters { get { return new Dictionary<string, string> { { "AUX_eventosGeral.id", "idEvento" } }; } }
	}
}

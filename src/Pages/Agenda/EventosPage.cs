/*
 * Binds event form 35063 to the eventosGeral table, adding a logo file field, a district combo box
 * and a logo-upload process button.
 */
using System;
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35063 EventosPage: an event (eventosGeral) with its district; Evento and codIgreja set on save; its logo upload (logo_processo).</summary>
	public class EventosPage : GeneralDataPage
	{
		public override string TableName { get { return "eventosGeral"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35063"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvEventosPageProvider(this); }
		/// <summary>
		/// As on the course form, the stored name is the column plus the form ID, so LogoEvento
		/// becomes LogoEvento35063.
		/// </summary>
		protected override Dictionary<string, string> FileFields { get { return new Dictionary<string, string> { { "LogoEvento", "LogoEvento35063" } }; } }
		protected override string[] ImageFields { get { return new[] { "LogoEvento" }; } }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox1", "Distrito" } }; } }
		/// <summary>
		/// Runs the page process logo_processo only when the Enviar logo button fires.
		/// </summary>
		protected override Dictionary<string, Action> Processes { get { return new Dictionary<string, Action> { { "Enviar logo", () => RunPageProcess("logo_processo") } }; } }
	}
}

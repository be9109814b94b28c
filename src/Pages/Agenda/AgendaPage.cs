/*
 * Declares the agenda event form: its records are in the eventos table of the galvorix database,
 * PrvAgendaPageProvider supplies its data, and ComboFields pairs three combo controls with the
 * Distrito, Publico and Numero columns.
 */
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35182 AgendaPage: an agenda event (eventos) with its district, coordination and public.</summary>
	public class AgendaPage : GeneralDataPage
	{
		public override string TableName { get { return "eventos"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35182"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvAgendaPageProvider(this); }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox1", "Distrito" }, { "ComboBox2", "Publico" }, { "ComboBox3", "Numero" } }; } }
	}
}

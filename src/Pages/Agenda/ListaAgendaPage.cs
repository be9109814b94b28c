using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35181 ListaAgendaPage: the agenda (eventos): its list grid and its events scheduler (Scheduler1).</summary>
	public class ListaAgendaPage : EventSchedulerPage
	{
		public override string TableName { get { return "eventos"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35181"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvListaAgendaPageProvider(this); }
	}
}

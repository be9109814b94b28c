using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35740 HomePage: the secretariat home: members (membros), the current week and the BRIRIVIK census (VV_SEMANA_ATUAL, VV_CENSO_BRIRIVIK), the ranking grid (VV_PONTUACAO) and the events scheduler (Scheduler1).</summary>
	public class HomePage : EventSchedulerPage
	{
		public override string TableName { get { return "membros"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35740"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvHomePagePageProvider(this); }
		protected override string[] AuxiliarRows { get { return new[] { "AUX_VV_SEMANA_ATUALProvider", "AUX_VV_CENSO_BRIRIVIKProvider" }; } }
	}
}

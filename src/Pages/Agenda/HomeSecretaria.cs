using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>34942 HomeSecretaria: the secretariat panel: census by age (VV_CENSOIDADE), the current week (VV_SEMANA_ATUAL), the cells' ranking grid (VV_PONTUACAO) and the events scheduler (Scheduler1).</summary>
	public class HomeSecretaria : EventSchedulerPage
	{
		public override string TableName { get { return "VV_CENSOIDADE"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "34942"; } }
		protected override GeneralProvider CreatePageProvider() { return new APPSecretaria_PainelPageProvider(this); }
		protected override string[] AuxiliarRows { get { return new[] { "AUX_VV_SEMANA_ATUALProvider" }; } }
	}
}

using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35075 TelaMembroCelulaPage: a cell (celulas) to which members are added.</summary>
	public class TelaMembroCelulaPage : GeneralDataPage
	{
		public override string TableName { get { return "celulas"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35075"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvTelaMembroCelulaPageProvider(this); }
	}
}

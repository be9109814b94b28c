using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>36480 VisualizarArquivosPage: the payment page to the state body, on the entries (TB_LANCAMENTO).</summary>
	public class VisualizarArquivosPage : GeneralDataPage
	{
		public override string TableName { get { return "TB_LANCAMENTO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "36480"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvVisualizarArquivosPageProvider(this); }
	}
}

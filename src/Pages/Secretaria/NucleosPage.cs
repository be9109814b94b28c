using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35090 NucleosPage: a núcleo (Nucleos) with its leadership and núcleos grids.</summary>
	public class NucleosPage : GeneralDataPage
	{
		public override string TableName { get { return "Nucleos"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35090"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvNucleosPageProvider(this); }
	}
}

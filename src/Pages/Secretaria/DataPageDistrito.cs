using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35064 DataPageDistrito: a district's data page, with its leadership and coordinations grids.</summary>
	public class DataPageDistrito : GeneralDataPage
	{
		public override string TableName { get { return "distrito"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35064"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvPageDistritoPageProvider(this); }
	}
}

using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35065 DataPageListadeMembros: the members (membros) with the active and inactive members grids.</summary>
	public class DataPageListadeMembros : GeneralDataPage
	{
		public override string TableName { get { return "membros"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35065"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvListadeMembrosPageProvider(this); }
	}
}

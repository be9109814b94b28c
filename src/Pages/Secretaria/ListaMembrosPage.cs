/*
 * Binds form 34961 to the membros table in galvorix and gives the list's data work to
 * PrvListaMembrosPageProvider, with no combo mappings.
 */
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>34961 ListaMembrosPage: the members (membros) list grid.</summary>
	public class ListaMembrosPage : GeneralDataPage
	{
		public override string TableName { get { return "membros"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "34961"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvListaMembrosPageProvider(this); }
	}
}

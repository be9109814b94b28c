/*
 * Binds course list form 35070 to the cursos table through its own page provider, and sets no
 * combo, file or process fields of its own.
 */
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35070 ListadeCursosPage: the courses (cursos) and their list grid.</summary>
	public class ListadeCursosPage : GeneralDataPage
	{
		public override string TableName { get { return "cursos"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35070"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvListadeCursosPageProvider(this); }
	}
}

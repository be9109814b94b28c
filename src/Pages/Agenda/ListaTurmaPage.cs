/*
 * Binds class list form 35236 to the turma table through its own page provider, and sets no combo,
 * file or process fields of its own.
 */
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35236 ListaTurmaPage: the classes (turma) and their list grid.</summary>
	public class ListaTurmaPage : GeneralDataPage
	{
		public override string TableName { get { return "turma"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35236"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvListaTurmaPageProvider(this); }
	}
}

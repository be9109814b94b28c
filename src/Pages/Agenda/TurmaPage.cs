/*
 * Binds class form 35071 to the turma table through its own page provider, and edits four of its
 * columns through combo boxes.
 */
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35071 TurmaPage: a class (turma) of a course, its teacher, district and status.</summary>
	public class TurmaPage : GeneralDataPage
	{
		public override string TableName { get { return "turma"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35071"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvTurmaPageProvider(this); }
		/// <summary>
		/// The four combo boxes edit codigoCurso, RolMembro, Distrito and Status; the entries are
		/// not listed in control-number order.
		/// </summary>
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox2", "codigoCurso" }, { "ComboBox3", "RolMembro" }, { "ComboBox1", "Distrito" }, { "ComboBox4", "Status" } }; } }
	}
}

/*
 * Binds form 35087 to the cursosConcluidos table through its own page provider, with two combo
 * boxes that edit the course and the member.
 */
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35087 CursoConcluidoPage: the courses a member has completed (cursosConcluidos).</summary>
	public class CursoConcluidoPage : GeneralDataPage
	{
		public override string TableName { get { return "cursosConcluidos"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35087"; } }
		protected override GeneralProvider CreatePageProvider() { return new cursosConcluidosPageProvider(this); }
		/// <summary>
		/// Each entry pairs a combo box control ID with the column it edits, here codigoCurso and
		/// RolMembro.
		/// </summary>
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox1", "codigoCurso" }, { "CBRolMembro", "RolMembro" } }; } }
	}
}

/*
 * Binds course form 35191 to the cursos table, adding an image file field, one combo box, one
 * plain control and an image-upload process button.
 */
using System;
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35191 CursoPage: a course (cursos), its prerequisite course (only courses of a lower code), codIgreja set on save; its image upload (logocurso_processo).</summary>
	public class CursoPage : GeneralDataPage
	{
		public override string TableName { get { return "cursos"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35191"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvCursoPageProvider(this); }
		/// <summary>
		/// The stored field name is the column name with the form ID appended, so imagemCurso
		/// becomes imagemCurso35191.
		/// </summary>
		protected override Dictionary<string, string> FileFields { get { return new Dictionary<string, string> { { "imagemCurso", "imagemCurso35191" } }; } }
		protected override string[] ImageFields { get { return new[] { "imagemCurso" }; } }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox1", "Requisito" } }; } }
		protected override Dictionary<string, string> ControlFields { get { return new Dictionary<string, string> { { "txtCodigo", "codigoCurso" } }; } }
		/// <summary>
		/// The button labelled Enviar imagem runs the page process logocurso_processo, and the
		/// lambda defers that run until the button fires.
		/// </summary>
		protected override Dictionary<string, Action> Processes { get { return new Dictionary<string, Action> { { "Enviar imagem", () => RunPageProcess("logocurso_processo") } }; } }
	}
}

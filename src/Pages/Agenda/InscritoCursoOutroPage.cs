/*
 * Binds non-member class-registration form 35192 to the inscritosCursos table; its three combo
 * boxes edit the class, the status and the payment form.
 */
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35192 InscritoCursoOutroPage: registration of a non-member in a class (inscritosCursos, participante "Outros").</summary>
	public class InscritoCursoOutroPage : GeneralDataPage
	{
		public override string TableName { get { return "inscritosCursos"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35192"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvInscritoCursoOutroPageProvider(this); }
		/// <summary>
		/// Unlike the member event registration, there is no member combo box, so no RolMembro is
		/// chosen here.
		/// </summary>
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox1", "idTurma" }, { "ComboBox3", "Status" }, { "ComboBox2", "forma_pagamento" } }; } }
	}
}

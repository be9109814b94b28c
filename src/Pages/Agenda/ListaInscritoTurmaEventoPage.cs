/*
 * Binds class registration list form 35069 to the inscritosCursos table through the
 * PrvListaInscritoTurmaPageProvider, and adds no combo, file or process fields.
 */
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35069 ListaInscritoTurmaEventoPage: the list of a class's registrations (inscritosCursos).</summary>
	public class ListaInscritoTurmaEventoPage : GeneralDataPage
	{
		public override string TableName { get { return "inscritosCursos"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35069"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvListaInscritoTurmaPageProvider(this); }
	}
}

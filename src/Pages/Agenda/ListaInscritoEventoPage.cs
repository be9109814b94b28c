/*
 * Binds registration list form 35194 to the inscritosEventosGeral table through its own page
 * provider, and sets no combo, file or process fields of its own.
 */
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35194 ListaInscritoEventoPage: the list of an event's registrations (inscritosEventosGeral).</summary>
	public class ListaInscritoEventoPage : GeneralDataPage
	{
		public override string TableName { get { return "inscritosEventosGeral"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35194"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvListaInscritoEventoPageProvider(this); }
	}
}

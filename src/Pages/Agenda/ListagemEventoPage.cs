/*
 * Binds listing form 35195 to the eventosGeral table through its own page provider, and sets no
 * combo, file or process fields of its own.
 */
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35195 ListagemEventoPage: the events (eventosGeral) with the listing grid.</summary>
	public class ListagemEventoPage : GeneralDataPage
	{
		public override string TableName { get { return "eventosGeral"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35195"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvListagemEventoPageProvider(this); }
	}
}

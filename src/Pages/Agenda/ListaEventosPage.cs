/*
 * Binds events list form 35062 to the eventosGeral table through its own page provider, and sets
 * no combo, file or process fields of its own.
 */
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35062 ListaEventosPage: the events (eventosGeral) and their list grid.</summary>
	public class ListaEventosPage : GeneralDataPage
	{
		public override string TableName { get { return "eventosGeral"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35062"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvListaEventosPageProvider(this); }
	}
}

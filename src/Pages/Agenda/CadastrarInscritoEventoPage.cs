using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35067 CadastrarInscritoEventoPage: the registrations of an event (inscritosEventosGeral) with their grid.</summary>
	public class CadastrarInscritoEventoPage : GeneralDataPage
	{
		public override string TableName { get { return "inscritosEventosGeral"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35067"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvCadastrarInscritoEventoPageProvider(this); }
	}
}

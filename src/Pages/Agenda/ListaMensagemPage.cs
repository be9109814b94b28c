/*
 * Binds list form 34972 to the boletim table through its own page provider, and sets no combo,
 * file or process fields of its own.
 */
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>34972 ListaMensagemPage: the boletins (boletim) with the mensagens grid.</summary>
	public class ListaMensagemPage : GeneralDataPage
	{
		public override string TableName { get { return "boletim"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "34972"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvListaMensagemPageProvider(this); }
	}
}

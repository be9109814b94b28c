/*
 * Binds form 35183 to the Nucleos table in galvorix, with a capital N as written, and gives its
 * data work to PrvListaNucleoPageProvider.
 */
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35183 ListaNucleoPage: the núcleos (Nucleos) grid.</summary>
	public class ListaNucleoPage : GeneralDataPage
	{
		public override string TableName { get { return "Nucleos"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35183"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvListaNucleoPageProvider(this); }
	}
}

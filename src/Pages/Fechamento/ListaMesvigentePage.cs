/*
 * Binds reference-month list form 35208 to the TB_MES_REFERENCIA table through its own page
 * provider, and sets no combo, file or process fields of its own.
 */
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35208 ListaMesvigentePage: the reference months (TB_MES_REFERENCIA) and their list.</summary>
	public class ListaMesvigentePage : GeneralDataPage
	{
		public override string TableName { get { return "TB_MES_REFERENCIA"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35208"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvListaMesvigentePageProvider(this); }
	}
}

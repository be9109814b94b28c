/*
 * Binds administrative home form 34966 to the igreja table through its own page provider, and adds
 * no combo, file or process settings of its own.
 */
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>34966 HomeAdmPage: the administrative home: the church record (igreja).</summary>
	public class HomeAdmPage : GeneralDataPage
	{
		public override string TableName { get { return "igreja"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "34966"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvHomeAdmPageProvider(this); }
	}
}

/*
 * Binds form 33286 to the TB_CORRENTISTA table in galvorix and gives the page's data work to
 * ProvCorrentistaPagePageProvider.
 */
using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>33286 CorrentistaPage: payers and payees (TB_CORRENTISTA): kind (service provider/visitor), document, cost centre.</summary>
	public class CorrentistaPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_CORRENTISTA"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "33286"; } }
		protected override GeneralProvider CreatePageProvider() { return new ProvCorrentistaPagePageProvider(this); }
		/// <summary>
		/// ComboBox2 fills the cost centre CC_ID and ComboBox1 fills COR_TIPO. CBTipo, despite its
		/// name, fills the document kind COR_TIPO_DOC rather than COR_TIPO.
		/// </summary>
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> {
			{ "ComboBox2", "CC_ID" }, { "ComboBox1", "COR_TIPO" }, { "CBTipo", "COR_TIPO_DOC" } }; } }
	}
}

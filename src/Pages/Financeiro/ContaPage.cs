/*
 * Binds form 33280 to the TB_CONTA table in galvorix and creates provContaPagePageProvider for the
 * page's data.
 */
using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>33280 ContaPage: the accounts (TB_CONTA, bank or cash) and their cost centre.</summary>
	public class ContaPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_CONTA"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "33280"; } }
		protected override GeneralProvider CreatePageProvider() { return new provContaPagePageProvider(this); }
		/// <summary>
		/// ComboBox1 holds the account's CC_ID, which ties each account to one cost centre.
		/// Renaming either side breaks that pairing.
		/// </summary>
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox1", "CC_ID" } }; } }
	}
}

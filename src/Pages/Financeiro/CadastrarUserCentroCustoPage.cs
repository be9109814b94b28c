using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>36497 CadastrarUserCentroCustoPage: creates a cost-centre user (TB_LOGIN_USER): the provider stores the
	/// chosen cost centre encrypted in LOGIN_USER_OBS (what LoggedObsUser decrypts at login) and a fixed group and
	/// password (encrypted literals of the original system); the grid lists the users with their cost centre.</summary>
	public class CadastrarUserCentroCustoPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_LOGIN_USER"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "36497"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvCadastrarUserCentroCustoPagePageProvider(this); }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox1", "LOGIN_USER_OBS" } }; } }
	}
}

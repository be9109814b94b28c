using System;
using System.Web.UI;

namespace PROJETO.Pages
{
	/// <summary>Logout.aspx: ends the session and returns to the login page.</summary>
	public class LogoutPage : Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			Security.Logout();
			Response.Redirect(Security.LoginUrl, false);
			Context.ApplicationInstance.CompleteRequest();
		}
	}
}

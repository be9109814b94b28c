/*
 * Handles the login form 33240. Enter_Click checks the trimmed login and the untrimmed password
 * through Security.Login and shows any failure in Message. On success it sets a forms cookie that
 * is not persistent and redirects to a local ReturnUrl, or to HomeUrl otherwise.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace PROJETO.Pages
{
	/// <summary>LoginPage (FormID 33240): login and password checked through GMembershipProvider.</summary>
	public class LoginPage : Page
	{
		public const string FormID = "33240";
		protected TextBox Login;
		protected TextBox Password;
		protected Label Message;

		protected void Enter_Click(object sender, EventArgs e)
		{
			bool Logged;
			// A database error is shown HTML-encoded in Message instead of being thrown, and the
			// click ends there.
			try { Logged = Security.Login(Login.Text.Trim(), Password.Text); }
			catch (Exception Ex) { Message.Text = Server.HtmlEncode("Erro ao acessar o banco de dados: " + Ex.Message); return; }
			if (!Logged)
			{
				Message.Text = Login.Text.Trim() == "" || Password.Text == "" ? "Informe o login e a senha." : "Login ou senha inválidos.";
				return;
			}
			System.Web.Security.FormsAuthentication.SetAuthCookie(Login.Text.Trim(), false);
			string ReturnUrl = Request.QueryString["ReturnUrl"];
			// Only a path on this site is followed. "/Default.aspx" passes, but "//host" and
			// "/\host" start like site paths while pointing off the site, so they fall back to
			// HomeUrl.
			bool Local = !string.IsNullOrEmpty(ReturnUrl) && ReturnUrl.StartsWith("/") && !ReturnUrl.StartsWith("//") && !ReturnUrl.StartsWith("/\\");
			// Passing false avoids aborting the thread; CompleteRequest ends the request instead.
			Response.Redirect(Local ? ReturnUrl : Security.HomeUrl, false);
			Context.ApplicationInstance.CompleteRequest();
		}
	}
}

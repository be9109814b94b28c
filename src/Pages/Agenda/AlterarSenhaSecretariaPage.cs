using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35625 AlterarSenhaSecretariaPage: the logged user's own login record (TB_LOGIN_USER, shown read-only) and the change of
	/// his password (kept Crypt-encrypted through GMembershipProvider.ChangePassword), refused when the current password is wrong.</summary>
	public class AlterarSenhaSecretariaPage : GeneralDataPage
	{
		public override string TableName { get { return "TB_LOGIN_USER"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35625"; } }

		protected override GeneralProvider CreatePageProvider()
		{
			var Provider = new PrvAlterarSenhaSecretariaPageProvider(this);
			DataProvider.StartFilter = DataProvider.Dao.PoeColAspas("LOGIN_USER_LOGIN") + " = " + DataProvider.Dao.ToSql(EnvironmentVariable.LoggedLoginUser);
			return Provider;
		}

		// The login record is changed only through the password change: no new, save or delete of it.
		public override bool AllowInsert { get { return false; } }
		public override bool AllowUpdate { get { return false; } }
		public override bool AllowDelete { get { return false; } }

		/// <summary>Changes the logged user's password; false with PageErrors when the new one is empty or unconfirmed or the current one is wrong.</summary>
		public bool ChangePassword(string Current, string New, string Confirmation)
		{
			if (!AllowView) throw new UnauthorizedAccessException("Sem permissão de visualização: " + FormID);
			if (string.IsNullOrEmpty(New)) PageErrors.Add("Senha", "Informe a nova senha.");
			else if (New != Confirmation) PageErrors.Add("Senha", "A confirmação não confere com a nova senha.");
			else if (!GMembershipProvider.Default.ChangePassword(EnvironmentVariable.LoggedLoginUser, Current ?? "", New)) PageErrors.Add("Senha", "Senha atual incorreta.");
			else return true;
			return false;
		}

		private TextBox Current, New, Confirmation;
		private Literal Result;

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			if (Form == null) return;
			Current = new TextBox { ID = "SenhaAtual", TextMode = TextBoxMode.Password };
			New = new TextBox { ID = "NovaSenha", TextMode = TextBoxMode.Password };
			Confirmation = new TextBox { ID = "Confirmacao", TextMode = TextBoxMode.Password };
			Result = new Literal();
			var Change = new Button { ID = "AlterarSenha", Text = "Alterar senha", CausesValidation = false };
			Change.Click += (s, a) => { if (ChangePassword(Current.Text, New.Text, Confirmation.Text)) Result.Text = "<p>Senha alterada.</p>"; };
			Form.Controls.Add(new LiteralControl("<h2>Alterar senha</h2><table><tr><td>Senha atual</td><td>"));
			Form.Controls.Add(Current);
			Form.Controls.Add(new LiteralControl("</td></tr><tr><td>Nova senha</td><td>"));
			Form.Controls.Add(New);
			Form.Controls.Add(new LiteralControl("</td></tr><tr><td>Confirmação</td><td>"));
			Form.Controls.Add(Confirmation);
			Form.Controls.Add(new LiteralControl("</td></tr></table>"));
			Form.Controls.Add(Change);
			Form.Controls.Add(Result);
		}

		protected override void OnPreRender(EventArgs e)
		{
			FieldValues["LOGIN_USER_PASSWORD"] = "";
			base.OnPreRender(e);
		}
	}
}

using System;
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>34967 RedirecionamentoPage: sends the logged user (TB_LOGIN_USER) to the home of his profile: the administrators
	/// to HomeAdmPage, the others to the first home page that their group may view (secretariat home, secretariat panel,
	/// finance panel), else to the menu.</summary>
	public class RedirecionamentoPage : GeneralDataPage
	{
		public override string TableName { get { return "TB_LOGIN_USER"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "34967"; } }

		protected override GeneralProvider CreatePageProvider()
		{
			var Provider = new PrvRedirecionamentoPageProvider(this);
			DataProvider.StartFilter = DataProvider.Dao.PoeColAspas("LOGIN_USER_LOGIN") + " = " + DataProvider.Dao.ToSql(EnvironmentVariable.LoggedLoginUser);
			return Provider;
		}

		/// <summary>Profile homes by the FormID that the group must be allowed to view, in order.</summary>
		public static readonly KeyValuePair<string, string>[] Homes = {
			new KeyValuePair<string, string>("35740", "HomePage.aspx"),
			new KeyValuePair<string, string>("34942", "HomeSecretaria.aspx"),
			new KeyValuePair<string, string>("33243", "PainelPage.aspx") };

		/// <summary>The home page of the logged user's profile.</summary>
		public static string Home()
		{
			if (Security.IsAdmin) return "HomeAdmPage.aspx";
			foreach (var Home in Homes)
				if (Security.HasRight(Home.Key, "$ALLOW_VIEW$")) return Home.Value;
			return "Default.aspx";
		}

		protected override void OnLoad(EventArgs e)
		{
			Response.Redirect(Home(), false);
			Context.ApplicationInstance.CompleteRequest();
		}

		protected override void Render(System.Web.UI.HtmlTextWriter Writer) { }
	}
}

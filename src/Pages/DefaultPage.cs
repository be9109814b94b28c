using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using PROJETO.AccessControl;

namespace PROJETO.Pages
{
	/// <summary>Default.aspx, the home after login: the site pages (SitePages.xml) that the user's group may view.</summary>
	public class DefaultPage : Page
	{
		protected Label UserName;
		protected Repeater Menu;

		protected void Page_Load(object sender, EventArgs e)
		{
			UserName.Text = Server.HtmlEncode(EnvironmentVariable.LoggedNameUser);
			var Ids = ProjectControlPermissions.Permissions.ToDictionary(P => P.Value["$NAME$"], P => P.Key);
			var Site = new Site();
			Site.LoadPages(Server.MapPath("~/SitePages.xml"));
			var Items = new List<KeyValuePair<string, string>>();
			foreach (SitePage SitePage in Site.Pages)
			{
				string FormID;
				if (SitePage.PageName == "LoginPage" || !Ids.TryGetValue(SitePage.PageName, out FormID) || !Security.HasRight(FormID, "$ALLOW_VIEW$")) continue;
				Items.Add(new KeyValuePair<string, string>(SitePage.PageName + ".aspx", ProjectControlPermissions.Permissions[FormID]["$TITLE$"]));
			}
			Menu.DataSource = Items.OrderBy(I => I.Value, StringComparer.CurrentCulture).ToList();
			Menu.DataBind();
		}
	}
}

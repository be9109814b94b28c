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
			Menu.DataSource = Entries(Server.MapPath("~/"));
			Menu.DataBind();
		}

		/// <summary>The menu of the logged user: each site page of SitePages.xml that the site serves and that his group may view (page file, title).</summary>
		public static List<KeyValuePair<string, string>> Entries(string WebRoot)
		{
			var Ids = ProjectControlPermissions.Permissions.ToDictionary(P => P.Value["$NAME$"], P => P.Key);
			var Site = new Site();
			Site.LoadPages(System.IO.Path.Combine(WebRoot, "SitePages.xml"));
			var Items = new List<KeyValuePair<string, string>>();
			foreach (SitePage SitePage in Site.Pages)
			{
				string FormID;
				if (SitePage.PageName == "LoginPage" || !Ids.TryGetValue(SitePage.PageName, out FormID) || !System.IO.File.Exists(System.IO.Path.Combine(WebRoot, SitePage.PageName + ".aspx")) || !Security.HasRight(FormID, "$ALLOW_VIEW$")) continue;
				Items.Add(new KeyValuePair<string, string>(SitePage.PageName + ".aspx", ProjectControlPermissions.Permissions[FormID]["$TITLE$"]));
			}
			return Items.OrderBy(I => I.Value, StringComparer.CurrentCulture).ToList();
		}
	}
}

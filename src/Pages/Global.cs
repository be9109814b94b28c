using System;
using System.Web;
using System.Web.Http;
using System.Web.UI;

namespace PROJETO
{
	/// <summary>Application start-up (web/Global.asax): the configured databases, the reports Web API route,
	/// and the login check of every page but the login page.</summary>
	public class Global : HttpApplication
	{
		protected void Application_Start(object sender, EventArgs e)
		{
			Application["Databases"] = COMPONENTS.Databases.Load();
			GlobalConfiguration.Configure(Config =>
				Config.Routes.MapHttpRoute("reports", "api/reports/{action}/{id}", new { controller = "Reports", id = RouteParameter.Optional }));
		}

		protected void Application_PostAcquireRequestState(object sender, EventArgs e)
		{
			Page Page = Context.Handler as Page;
			if (Page != null && !(Page is PROJETO.Pages.LoginPage) && Context.Session != null)
				PROJETO.Pages.Security.RequireLogin(Page);
		}
	}
}

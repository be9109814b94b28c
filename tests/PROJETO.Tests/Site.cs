using System.IO;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using COMPONENTS.Data;
using PROJETO;

/// <summary>A request of the site as the tests make it: an HttpContext with its session, logged in through the login's own code.</summary>
static class Site
{
	/// <summary>The tests run the site's code as the application "/" in web/, as fastcgi-mono-server4 does, so that MapPath works
	/// (uploads, reports). Building the first Page puts Mono's web configuration in place of the test configuration (App.config);
	/// without a host it has no connection strings and its AppSettings throw, so the test configuration is put back.</summary>
	static Site()
	{
		FieldInfo ConfigSystem = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
		// Reading a section loads the test configuration, so configSystem holds it before it is
		// kept.
		System.Configuration.ConfigurationManager.GetSection("appSettings");
		object TestConfiguration = ConfigSystem.GetValue(null);
		// MapPath then resolves against web/ under the repository root.
		System.AppDomain.CurrentDomain.SetData(".appPath", Path.Combine(Root, "web") + "/");
		System.AppDomain.CurrentDomain.SetData(".appVPath", "/");
		// The page is built only because building it swaps the configuration; the next line undoes
		// that swap.
		new System.Web.UI.Page();
		ConfigSystem.SetValue(null, TestConfiguration);
	}

	public static void Request(string Path)
	{
		HttpContext.Current = null;
		Dao("galvorix"); Dao("bradaTor");
		HttpContext.Current = new HttpContext(new System.Web.Hosting.SimpleWorkerRequest(Path, "", new StringWriter()));
		// Each request gets a new, empty in-process session with a 20-minute timeout, so session
		// values never carry from one request to the next.
		SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer("test", new SessionStateItemCollection(),
			new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
	}

	public static bool Login(string Login = "admin", string Password = "admin", string Path = "Default.aspx")
	{
		Request(Path);
		return PROJETO.Pages.Security.Login(Login, Password);
	}

	/// <summary>A page of the site for a logged user (Mono's Page reads the web configuration when built inside a request, so it is built first).</summary>
	public static T Page<T>(string Login = "admin", string Password = "admin") where T : System.Web.UI.Page, new()
	{
		HttpContext.Current = null;
		// The page is built with no current context, before the login request.
		T Result = new T();
		Site.Login(Login, Password, typeof(T).Name + ".aspx");
		return Result;
	}

	/// <summary>Static combo texts: the site's resource provider (web.config names it) put where ASP.NET looks for it, which needs the hosted site otherwise.</summary>
	public static void LocalResources()
	{
		PROJETO.ResxResourceProviderFactory.Root = Path.Combine(Root, "web");
		typeof(HttpContext).GetField("provider_factory", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, new PROJETO.ResxResourceProviderFactory());
	}

	/// <summary>The repository's folder.</summary>
	public static string Root
	{
		get
		{
			string Dir = System.AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(Dir, "PROJETO.csproj"))) Dir = Path.GetDirectoryName(Dir.TrimEnd('/'));
			return Dir;
		}
	}

	public static DataAccessObject Dao(string Database = "galvorix") { return Utility.GetDAO(Database); }

	public static object Scalar(string Sql, string Database = "galvorix") { return Dao(Database).GetScalar(Sql); }
}

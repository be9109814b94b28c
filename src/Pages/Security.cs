using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using COMPONENTS.Data;

namespace PROJETO.Pages
{
	/// <summary>Login session and rights of the site's pages.
	/// LOGIN_RULE rows: LOGIN_RULE_PROJECT = Project, LOGIN_GROUP_NAME = the group name as stored (encrypted),
	/// LOGIN_RULE_OBJECT = the FormID, LOGIN_RULE_PERMISSIONS = the right keys separated by commas
	/// ("$ALLOW_VIEW$,$ALLOW_INSERT$,$2509343$.$ALLOW_VIEW$"). The administrator group may do everything.</summary>
	public static class Security
	{
		public const string Project = "PROJETO";
		public const string LoginUrl = "~/LoginPage.aspx";
		public const string HomeUrl = "~/Default.aspx";
		private const string RulesSessionVariable = "GRules";

		public static bool IsLogged { get { return EnvironmentVariable.LoggedLoginUser != ""; } }

		public static bool IsAdmin { get { return EnvironmentVariable.LoggedIsAdminGroup == "True"; } }

		/// <summary>Sends a visitor who has not logged in to the login page (and ends the request); true when logged in.</summary>
		public static bool RequireLogin(Page Page)
		{
			if (IsLogged) return true;
			HttpContext Context = HttpContext.Current;
			Context.Response.Redirect(LoginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(Context.Request.RawUrl), true);
			return false;
		}

		/// <summary>Whether the logged user's group has the right (e.g. "$ALLOW_VIEW$") on the page FormID.</summary>
		public static bool HasRight(string FormID, string Right)
		{
			if (!IsLogged) return false;
			if (IsAdmin) return true;
			HashSet<string> Rights;
			return Rules().TryGetValue(FormID ?? "", out Rights) && Rights.Contains(Right);
		}

		/// <summary>The group's rules by FormID, read once per session.</summary>
		private static Dictionary<string, HashSet<string>> Rules()
		{
			var Session = HttpContext.Current.Session;
			var Result = Session[RulesSessionVariable] as Dictionary<string, HashSet<string>>;
			if (Result != null) return Result;
			Result = new Dictionary<string, HashSet<string>>();
			GMembershipProvider M = GMembershipProvider.Default;
			DataAccessObject Dao = Utility.GetDAO(M.DatabaseName);
			DataTable Table = Dao.RunSql("SELECT " + Dao.PoeColAspas(M.RuleObjectField) + ", " + Dao.PoeColAspas(M.RulePermissionsField)
				+ " FROM " + Dao.PoeColAspas(M.RuleTable) + " WHERE " + Dao.PoeColAspas(M.RuleProjectField) + " = " + Dao.ToSql(Project)
				+ " AND " + Dao.PoeColAspas(M.RuleGroupIdField) + " = " + Dao.ToSql(Crypt.Encripta(EnvironmentVariable.LoggedIdGroup))).Tables[0];
			foreach (DataRow Row in Table.Rows)
			{
				var Rights = new HashSet<string>();
				foreach (string Right in Convert.ToString(Row[1]).Split(','))
					if (Right.Trim() != "") Rights.Add(Right.Trim());
				Result[Convert.ToString(Row[0])] = Rights;
			}
			Session[RulesSessionVariable] = Result;
			return Result;
		}

		/// <summary>Checks login and password; when they match, fills the session values read by EnvironmentVariable.</summary>
		public static bool Login(string UserLogin, string Password)
		{
			if (string.IsNullOrEmpty(UserLogin) || string.IsNullOrEmpty(Password)) return false;
			GMembershipProvider M = GMembershipProvider.Default;
			DataRow User = M.FindUser(UserLogin, Password);
			if (User == null) return false;
			var Session = HttpContext.Current.Session;
			Session.Clear();
			string Group = Plain(User[M.UserGroupField]);
			Session[M.UserIdSessionVariable] = Crypt.Encripta(Convert.ToString(User[M.UserLoginField]));
			Session[M.UserLoginSessionVariable] = Crypt.Encripta(Convert.ToString(User[M.UserLoginField]));
			Session[M.UserNameSessionVariable] = Crypt.Encripta(Convert.ToString(User[M.UserNameField]));
			Session[M.UserObsSessionVariable] = Crypt.Encripta(Plain(User[M.UserObsField]));
			Session[M.GroupIdSessionVariable] = Crypt.Encripta(Group);
			Session[M.GroupNameSessionVariable] = Crypt.Encripta(Group);
			object IsAdmin = User[M.GroupIsAdminField];
			Session[M.GroupIsAdminSessionVariable] = (!(IsAdmin is DBNull) && Convert.ToBoolean(IsAdmin)).ToString();
			return true;
		}

		public static void Logout()
		{
			HttpContext.Current.Session.Clear();
			HttpContext.Current.Session.Abandon();
			FormsAuthentication.SignOut();
		}

		/// <summary>A column stored encrypted, decrypted; a value that is not in Crypt form is taken as it is.</summary>
		private static string Plain(object Value)
		{
			string Text = Value is DBNull ? "" : Convert.ToString(Value);
			try { return Crypt.Decripta(Text); }
			catch { return Text; }
		}
	}
}

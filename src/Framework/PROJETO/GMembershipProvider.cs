/*
 * Implements ASP.NET membership over the user, group and rule tables of the galvorix database.
 * FindUser matches a login and an encrypted password in one SQL query and joins the user's group.
 * ValidateUser and ChangePassword build on FindUser, and the rest of the membership API throws
 * NotSupportedException. Table, column and session names are fixed properties, and the SQL is
 * built from them.
 */
using System;
using System.Web.Security;
using COMPONENTS.Data;

namespace PROJETO
{
	/// <summary>Membership over TB_LOGIN_USER (galvorix) with its groups (LOGIN_GROUP) and rights (LOGIN_RULE);
	/// logins, passwords, group names and the obs column are stored encrypted with Crypt.</summary>
	public class GMembershipProvider : MembershipProvider
	{
		private static GMembershipProvider _Default;

		public static GMembershipProvider Default
		{
			get
			{
				if (_Default == null)
				{
					// Any exception while reading the configured providers is swallowed. An entry
					// of another type gives null through "as", and a new instance is made instead.
					try { _Default = Membership.Providers["GMembershipProvider"] as GMembershipProvider; } catch { }
					if (_Default == null) _Default = new GMembershipProvider();
				}
				return _Default;
			}
		}

		public string DatabaseName { get { return "galvorix"; } }
		public string UserTable { get { return "TB_LOGIN_USER"; } }
		public string UserLoginField { get { return "LOGIN_USER_LOGIN"; } }
		public string UserPasswordField { get { return "LOGIN_USER_PASSWORD"; } }
		public string UserNameField { get { return "LOGIN_USER_NAME"; } }
		public string UserGroupField { get { return "LOGIN_GROUP_NAME"; } }
		public string UserObsField { get { return "LOGIN_USER_OBS"; } }
		public string GroupTable { get { return "LOGIN_GROUP"; } }
		/// <summary>
		/// The group id, group name and rule group id properties all name LOGIN_GROUP_NAME, so the
		/// join compares the group's name with the user's group column.
		/// </summary>
		public string GroupIdField { get { return "LOGIN_GROUP_NAME"; } }
		public string GroupNameField { get { return "LOGIN_GROUP_NAME"; } }
		public string GroupIsAdminField { get { return "LOGIN_GROUP_IS_ADMIN"; } }
		public string RuleTable { get { return "LOGIN_RULE"; } }
		public string RuleProjectField { get { return "LOGIN_RULE_PROJECT"; } }
		public string RuleGroupIdField { get { return "LOGIN_GROUP_NAME"; } }
		public string RuleObjectField { get { return "LOGIN_RULE_OBJECT"; } }
		public string RulePermissionsField { get { return "LOGIN_RULE_PERMISSIONS"; } }

		/// <summary>
		/// These properties only name session entries; nothing in this class reads or writes them.
		/// </summary>
		public string UserIdSessionVariable { get { return "GUserId"; } }
		public string UserLoginSessionVariable { get { return "GUserLogin"; } }
		public string UserNameSessionVariable { get { return "GUserName"; } }
		public string UserObsSessionVariable { get { return "GUserObs"; } }
		public string GroupIdSessionVariable { get { return "GGroupId"; } }
		public string GroupNameSessionVariable { get { return "GGroupName"; } }
		public string GroupIsAdminSessionVariable { get { return "GGroupIsAdmin"; } }

		/// <summary>The user's row joined to his group, when login and password match; else null.</summary>
		public System.Data.DataRow FindUser(string Login, string Password)
		{
			DataAccessObject Dao = Utility.GetDAO(DatabaseName);
			// The query is SELECT U.*, G.`LOGIN_GROUP_IS_ADMIN` FROM `TB_LOGIN_USER` U LEFT JOIN
			// `LOGIN_GROUP` G ON the group column, WHERE login = the given text AND password = its
			// encryption. A user with no matching group still matches, with a null admin flag. A
			// null password is encrypted as "".
			var Rows = Dao.RunSql("SELECT U.*, G." + Dao.PoeColAspas(GroupIsAdminField) + " FROM " + Dao.PoeColAspas(UserTable) + " U LEFT JOIN " + Dao.PoeColAspas(GroupTable)
				+ " G ON G." + Dao.PoeColAspas(GroupIdField) + " = U." + Dao.PoeColAspas(UserGroupField) + " WHERE U." + Dao.PoeColAspas(UserLoginField) + " = " + Dao.ToSql(Login)
				+ " AND U." + Dao.PoeColAspas(UserPasswordField) + " = " + Dao.ToSql(Crypt.Encripta(Password ?? ""))).Tables[0].Rows;
			// When several rows match, the first one returned is used.
			return Rows.Count == 0 ? null : Rows[0];
		}

		public override bool ValidateUser(string username, string password)
		{
			// An empty or null username is rejected without querying.
			return !string.IsNullOrEmpty(username) && FindUser(username, password) != null;
		}

		public override bool ChangePassword(string username, string oldPassword, string newPassword)
		{
			// The old password must match before anything is written.
			if (!ValidateUser(username, oldPassword)) return false;
			DataAccessObject Dao = Utility.GetDAO(DatabaseName);
			// This updates every row with that login, and reports success only when exactly one
			// row changed.
			return Dao.Execute("UPDATE " + Dao.PoeColAspas(UserTable) + " SET " + Dao.PoeColAspas(UserPasswordField) + " = " + Dao.ToSql(Crypt.Encripta(newPassword))
				+ " WHERE " + Dao.PoeColAspas(UserLoginField) + " = " + Dao.ToSql(username)) == 1;
		}

		public override string ApplicationName { get; set; }
		public override bool EnablePasswordReset { get { return false; } }
		public override bool EnablePasswordRetrieval { get { return false; } }
		public override int MaxInvalidPasswordAttempts { get { return 0; } }
		public override int MinRequiredNonAlphanumericCharacters { get { return 0; } }
		public override int MinRequiredPasswordLength { get { return 1; } }
		public override int PasswordAttemptWindow { get { return 0; } }
		/// <summary>
		/// Reports passwords as encrypted, matching what FindUser and ChangePassword store and
		/// compare.
		/// </summary>
		public override MembershipPasswordFormat PasswordFormat { get { return MembershipPasswordFormat.Encrypted; } }
		public override string PasswordStrengthRegularExpression { get { return ""; } }
		public override bool RequiresQuestionAndAnswer { get { return false; } }
		public override bool RequiresUniqueEmail { get { return false; } }
		/// <summary>
		/// Creating, listing, resetting and other membership operations are not offered; each of
		/// them throws NotSupportedException.
		/// </summary>
		public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) { throw new NotSupportedException(); }
		public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status) { throw new NotSupportedException(); }
		public override bool DeleteUser(string username, bool deleteAllRelatedData) { throw new NotSupportedException(); }
		public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
		public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
		public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
		public override int GetNumberOfUsersOnline() { throw new NotSupportedException(); }
		public override string GetPassword(string username, string answer) { throw new NotSupportedException(); }
		public override MembershipUser GetUser(string username, bool userIsOnline) { throw new NotSupportedException(); }
		public override MembershipUser GetUser(object providerUserKey, bool userIsOnline) { throw new NotSupportedException(); }
		public override string GetUserNameByEmail(string email) { throw new NotSupportedException(); }
		public override string ResetPassword(string username, string answer) { throw new NotSupportedException(); }
		public override bool UnlockUser(string userName) { throw new NotSupportedException(); }
		public override void UpdateUser(MembershipUser user) { throw new NotSupportedException(); }
	}
}

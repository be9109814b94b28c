/*
 * Wraps one configured MariaDB database: it turns values into SQL literals by FieldType and runs
 * SQL text through MySqlConnector. Each command opens the shared connection if needed, and the
 * connection is closed after the call unless OpenConnection or BeginTrans set KeepOpen. While a
 * transaction is open, commands join it. Execute remembers the last auto-increment id and its
 * table, so GetIdentity can answer for that table without a query.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace COMPONENTS.Data
{
	/// <summary>Access to one configured database (MariaDB) by its alias: SQL literals, commands and transactions.</summary>
	public class DataAccessObject
	{
		private readonly string ConnectionString;
		private MySqlConnection Connection;
		private MySqlTransaction Transaction;
		private bool KeepOpen;
		private string LastInsertTable;
		private long LastInsertId;

		public DataAccessObject(string DataBaseName)
		{
			// Settings throws ConfigurationErrorsException when the alias has no connection
			// string, so a bad alias fails here rather than at the first query.
			ConnectionString = COMPONENTS.Configuration.Settings.GetConnectionString(DataBaseName).Connection;
		}

		/// <summary>Quotes an identifier ("põe aspas"); an already quoted one is kept.</summary>
		public string PoeColAspas(string Name)
		{
			// Backticks inside a name are doubled, so a`b becomes `a``b`. Null or empty names come
			// back unchanged.
			if (string.IsNullOrEmpty(Name) || Name.StartsWith("`")) return Name;
			return "`" + Name.Replace("`", "``") + "`";
		}

		public string ToSql(string Value) { return ToSql(Value, FieldType.Text, false); }

		public string ToSql(string Value, FieldType Type) { return ToSql(Value, Type, false); }

		/// <summary>A formatted value as a SQL literal of the type's kind; an empty value is NULL ('' for text when AllowEmpty).</summary>
		public string ToSql(string Value, FieldType Type, bool AllowEmpty)
		{
			// Traces: ("", Text, true) gives ''; ("", Text, false) and (null, Text, true) give
			// NULL; ("  ", Number) gives NULL; ("  ", Text) reaches ValueToSql and gives '  '.
			if (string.IsNullOrEmpty(Value) || (FieldTypes.KindOf(Type) != FieldKind.Text && Value.Trim() == ""))
				return AllowEmpty && FieldTypes.KindOf(Type) == FieldKind.Text && Value != null ? "''" : "NULL";
			return ValueToSql(Value, Type);
		}

		internal string ValueToSql(object Value, FieldType Type)
		{
			if (Value == null || Value is DBNull) return "NULL";
			switch (FieldTypes.KindOf(Type))
			{
				case FieldKind.Number:
					// Numbers are written in invariant form, so the text "1,5" becomes 1.5. True
					// and false become 1 and 0.
					return (Value is bool ? ((bool)Value ? 1m : 0m) : FieldBase.ToDecimal(Value)).ToString(CultureInfo.InvariantCulture);
				case FieldKind.Date:
					return "'" + FieldBase.ToDateTime(Value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
				case FieldKind.Boolean:
					// This goes through BooleanField's conversion, so "sim" or "on" write 1 and
					// any other text writes 0.
					return (bool)new BooleanField("", Value).GetValue() ? "1" : "0";
				default:
					string Text = Value is DateTime ? ((DateTime)Value).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(Value, CultureInfo.InvariantCulture);
					// Backslashes are doubled first, because MariaDB reads them as escapes in
					// string literals; quotes are then doubled, so O'Neil becomes 'O''Neil'.
					return "'" + Text.Replace("\\", "\\\\").Replace("'", "''") + "'";
			}
		}

		public void OpenConnection()
		{
			KeepOpen = true;
			Open();
		}

		public void BeginTrans()
		{
			// KeepOpen stops the Close after each command, so later commands reuse this connection
			// inside the transaction.
			KeepOpen = true;
			Open();
			Transaction = Connection.BeginTransaction();
		}

		public void CommitTrans()
		{
			// This is valid only after BeginTrans; without one, Transaction is null here.
			Transaction.Commit();
			EndTransaction();
		}

		public void RollBack()
		{
			// RollBack accepts a missing transaction and still ends keep-open mode and closes.
			if (Transaction != null) Transaction.Rollback();
			EndTransaction();
		}

		private void EndTransaction()
		{
			Transaction = null;
			KeepOpen = false;
			Close();
		}

		private void Open()
		{
			if (Connection == null) Connection = new MySqlConnection(ConnectionString);
			if (Connection.State != ConnectionState.Open) Connection.Open();
		}

		private void Close()
		{
			if (!KeepOpen && Connection != null) Connection.Close();
		}

		private MySqlCommand Command(string Sql)
		{
			Open();
			// Transaction is null outside BeginTrans, so the command then runs on its own.
			return new MySqlCommand(Sql, Connection, Transaction);
		}

		/// <summary>Runs a query; SQL Server's "SELECT TOP n ..." is given to MariaDB as "SELECT ... LIMIT n".</summary>
		public DataSet RunSql(string Sql)
		{
			Match Top = Regex.Match(Sql, @"^\s*SELECT\s+TOP\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			// Example: "SELECT TOP 5 * FROM t ORDER BY a" becomes "SELECT * FROM t ORDER BY a
			// LIMIT 5". Singleline lets the tail span several lines.
			if (Top.Success) Sql = "SELECT " + Top.Groups[2].Value + " LIMIT " + Top.Groups[1].Value;
			var Result = new DataSet();
			try
			{
				using (var Adapter = new MySqlDataAdapter(Command(Sql)))
					Adapter.Fill(Result);
			}
			finally { Close(); }
			return Result;
		}

		public object GetScalar(string Sql)
		{
			try { return Command(Sql).ExecuteScalar(); }
			finally { Close(); }
		}

		/// <summary>Runs an INSERT/UPDATE/DELETE; remembers the identity that an INSERT generated.</summary>
		public int Execute(string Sql)
		{
			try
			{
				var Cmd = Command(Sql);
				int Rows = Cmd.ExecuteNonQuery();
				// The table name is read up to a backtick, space or "(", so INSERT INTO `TB_X` (A)
				// gives TB_X. Other statements, and a zero id, keep the remembered pair.
				Match Insert = Regex.Match(Sql, @"^\s*INSERT\s+INTO\s+`?([^`\s(]+)", RegexOptions.IgnoreCase);
				if (Insert.Success && Cmd.LastInsertedId > 0)
				{
					LastInsertTable = Insert.Groups[1].Value;
					LastInsertId = Cmd.LastInsertedId;
				}
				return Rows;
			}
			finally { Close(); }
		}

		public string GetIdentity(string TableName)
		{
			return GetIdentity(TableName, null);
		}

		/// <summary>Identity of the last row inserted into the table by this object, else the table's highest key.</summary>
		public string GetIdentity(string TableName, string FieldName)
		{
			string Table = TableName.Trim('`');
			// Backticks are trimmed so that `TB_X` matches the name Execute stored. Any other
			// table falls back to its auto_increment column from information_schema, then to that
			// column's MAX.
			if (LastInsertTable == Table) return LastInsertId.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(FieldName))
				FieldName = Convert.ToString(GetScalar("SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = " + ToSql(Table) + " AND EXTRA LIKE '%auto_increment%'"));
			return Convert.ToString(GetScalar("SELECT MAX(" + PoeColAspas(FieldName) + ") FROM " + PoeColAspas(Table)), CultureInfo.InvariantCulture);
		}
	}
}

using System.Collections.Generic;
using System.Configuration;

namespace COMPONENTS
{
	/// <summary>A configured database: its alias (galvorix, bradaTor) and its connection string name.</summary>
	public class Database
	{
		public string Name { get; set; }
	}

	/// <summary>The configured databases by alias (kept in Application["Databases"]).</summary>
	public class Databases : Dictionary<string, Database>
	{
		/// <summary>Every connection string of the configuration whose provider is MySqlConnector.</summary>
		public static Databases Load()
		{
			var Result = new Databases();
			foreach (ConnectionStringSettings Setting in ConfigurationManager.ConnectionStrings)
				if (Setting.ProviderName == "MySqlConnector")
					Result.Add(Setting.Name, new Database { Name = Setting.Name });
			return Result;
		}
	}
}

namespace COMPONENTS.Configuration
{
	using System.Collections.Generic;
	using System.Configuration;

	public class ConnectionStringInfo
	{
		public string Connection { get; set; }
	}

	/// <summary>Database settings by alias, from the connectionStrings section of web.config (or the test's config), read once.</summary>
	public static class Settings
	{
		private static readonly Dictionary<string, string> Connections = new Dictionary<string, string>();

		public static ConnectionStringInfo GetConnectionString(Database Database)
		{
			return GetConnectionString(Database.Name);
		}

		public static ConnectionStringInfo GetConnectionString(string DatabaseName)
		{
			lock (Connections)
				if (!Connections.ContainsKey(DatabaseName))
				{
					ConnectionStringSettings Setting = ConfigurationManager.ConnectionStrings[DatabaseName];
					if (Setting == null) throw new ConfigurationErrorsException("Banco de dados não configurado: " + DatabaseName);
					Connections[DatabaseName] = Setting.ConnectionString;
				}
			return new ConnectionStringInfo { Connection = Connections[DatabaseName] };
		}
	}
}

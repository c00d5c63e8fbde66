using System.Data.SqlClient;
using System.Drawing;

namespace MekmGlobals
{
	/// <summary>
	/// The SQL connection settings. The user name, the authentication mode and the size of the
	/// open dialog are kept between runs; the password stays in memory.
	/// </summary>
	public class MekmSqlSettings
	{
		public static readonly MekmSqlSettings SqlSettings = new MekmSqlSettings();

		private SettingsFile file = new SettingsFile("SqlSettings.txt");

		public string SqlPassword { get; set; } = "";

		public string SqlUserName
		{
			get { return file.Get("SqlUserName", ""); }
			set { file.Set("SqlUserName", value); }
		}

		public bool UseSqlAuthentification
		{
			get { return file.Get("UseSqlAuthentification", "False") == "True"; }
			set { file.Set("UseSqlAuthentification", value.ToString()); }
		}

		public bool IsSqlAuthentification
		{
			get { return UseSqlAuthentification; }
		}

		public Size OpenDbSize
		{
			get { return (Size)new SizeConverter().ConvertFromInvariantString(file.Get("OpenDbSize", "517, 528")); }
			set { file.Set("OpenDbSize", new SizeConverter().ConvertToInvariantString(value)); }
		}

		/// <summary>
		/// The connection string of the mode in use.
		/// </summary>
		public static string GetSqlConnectionString(string server)
		{
			return SqlSettings.IsSqlAuthentification ? GetSqlConnectionString_SqlAuth(server) : GetSqlConnectionString_WinAuth(server);
		}

		public static string GetSqlConnectionString_WinAuth(string server)
		{
			SqlConnectionStringBuilder builder = MasterOf(server);
			builder.IntegratedSecurity = true;
			return builder.ConnectionString;
		}

		public static string GetSqlConnectionString_SqlAuth(string server)
		{
			SqlConnectionStringBuilder builder = MasterOf(server);
			builder.UserID = SqlSettings.SqlUserName;
			builder.Password = SqlSettings.SqlPassword;
			return builder.ConnectionString;
		}

		private static SqlConnectionStringBuilder MasterOf(string server)
		{
			SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
			builder.DataSource = server;
			builder.InitialCatalog = "master";
			return builder;
		}
	}

	public static class SqlEx
	{
		public static SqlConnection NewSqlConnection(string connectionString)
		{
			return new SqlConnection(connectionString);
		}

		/// <summary>
		/// Runs one statement on the server's master database with the connection string in use.
		/// </summary>
		public static void ExecuteNonQuery(string server, string sql)
		{
			using (SqlConnection conn = NewSqlConnection(MekmSqlSettings.GetSqlConnectionString(server)))
			{
				using (SqlCommand cmd = new SqlCommand(sql, conn))
				{
					conn.Open();
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// A name for DDL, which takes no parameters: in brackets, with "]" doubled.
		/// </summary>
		public static string QuoteName(string name)
		{
			return "[" + name.Replace("]", "]]") + "]";
		}
	}
}

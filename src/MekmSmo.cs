/*
 * Opens a connection to a server's master database with the connection string in use and reads the
 * version and edition once. The connection stays open until Dispose, and the properties answer
 * from the stored values.
 */
using System;
using System.Data.SqlClient;
using MekmGlobals;

namespace MekmSqlSmo
{
	/// <summary>
	/// Version and edition of a SQL Server, read over the connection string in use.
	/// </summary>
	public class MekmSmo : IDisposable
	{
		private SqlConnection conn;
		private string edition;

		public MekmSmo(string server)
		{
			conn = SqlEx.NewSqlConnection(MekmSqlSettings.GetSqlConnectionString(server));
			conn.Open();
			// ServerVersion is dotted text such as "12.00.2000", which Version parses as
			// 12.0.2000.
			SqlServerVersion = new Version(conn.ServerVersion);
			using (SqlCommand cmd = new SqlCommand("SELECT CONVERT(nvarchar(128), SERVERPROPERTY('Edition'))", conn))
			{
				edition = (string)cmd.ExecuteScalar();
			}
		}

		public Version SqlServerVersion { get; private set; }

		public bool IsExpressEdition
		{
			get { return edition.IndexOf("Express", StringComparison.OrdinalIgnoreCase) >= 0; }
		}

		/// <summary>
		/// The release's name, e.g. "SQL Server 2014" for major version 12.
		/// </summary>
		public string SqlServerVersionName
		{
			get
			{
				switch (SqlServerVersion.Major)
				{
					case 8: return "SQL Server 2000";
					case 9: return "SQL Server 2005";
					// Minor version 50 marks the R2 release: 10.50.1600 gives R2, while 10.0.1600
					// gives plain 2008.
					case 10: return SqlServerVersion.Minor >= 50 ? "SQL Server 2008 R2" : "SQL Server 2008";
					case 11: return "SQL Server 2012";
					case 12: return "SQL Server 2014";
					case 13: return "SQL Server 2016";
					case 14: return "SQL Server 2017";
					case 15: return "SQL Server 2019";
					case 16: return "SQL Server 2022";
					case 17: return "SQL Server 2025";
					// Any other major version shows the full number, e.g. "SQL Server 18.0.100".
					default: return "SQL Server " + SqlServerVersion;
				}
			}
		}

		public void Dispose()
		{
			conn.Dispose();
		}
	}
}

/*
 * Parses the command line into a dialog mode and name=value options. Builds a frmOpenDB with one
 * of its two constructors, shows it modally and writes each value a caller reads back to the
 * console.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Windows.Forms;
using MEKM3;
using MEKM3.Remote.Client;

namespace MekmOpenDbExample
{
	/// <summary>
	/// Shows frmOpenDB as a caller does and prints what a caller reads back. Arguments, all
	/// optional: open|create|saveas|admin, then name=value pairs: manuallyonly, allowsqlauth
	/// (true/false), user, password (fixed credentials), last (LastDbServer), auto
	/// (AutoOpenSqlServerName), new (NewDbName), thisserversonly (a ';' list; the other
	/// constructor, open mode only).
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			frmOpenDB.DbAdminTypes type = frmOpenDB.DbAdminTypes.Open;
			// Keys match without regard to case, and a later pair with the same key replaces an
			// earlier one.
			Dictionary<string, string> options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (string arg in args)
			{
				// Only the first '=' splits, so user=a=b sets user to "a=b". An argument with no
				// '=' names the mode and must match a DbAdminTypes member, or Enum.Parse throws.
				int eq = arg.IndexOf('=');
				if (eq < 0)
				{
					type = (frmOpenDB.DbAdminTypes)Enum.Parse(typeof(frmOpenDB.DbAdminTypes), arg, true);
				}
				else
				{
					options[arg.Substring(0, eq)] = arg.Substring(eq + 1);
				}
			}
			// Returns the option's value, or the given default when the key is absent, so a
			// missing user or password passes null.
			Func<string, string, string> option = (name, value) => options.ContainsKey(name) ? options[name] : value;

			Application.EnableVisualStyles();
			// The browse address comes from the SqlBrowseAddress app setting, and IPAddress.Parse
			// throws if that is missing or not an address.
			MekmSqlBrowserClient browserClient = new MekmSqlBrowserClient(IPAddress.Parse(ConfigurationManager.AppSettings["SqlBrowseAddress"]));
			frmOpenDB frm;
			if (options.ContainsKey("thisserversonly"))
			{
				// This constructor takes neither the mode nor the browser client, so those two
				// take effect only in the other branch.
				frm = new frmOpenDB(options["thisserversonly"], bool.Parse(option("allowsqlauth", "true")), option("user", null), option("password", null));
			}
			else
			{
				frm = new frmOpenDB(bool.Parse(option("manuallyonly", "false")), bool.Parse(option("allowsqlauth", "true")), option("user", null), option("password", null),
					option("last", ""), option("auto", ""), type, browserClient, option("new", ""));
			}
			using (frm)
			{
				DialogResult result = frm.ShowDialog();
				Console.WriteLine("DialogResult: " + result);
				Console.WriteLine("SelectedHost: " + frm.SelectedHost);
				Console.WriteLine("SelectedServer: " + frm.SelectedServer);
				Console.WriteLine("SelectedHostServerInstance: " + frm.SelectedHostServerInstance);
				try
				{
					Console.WriteLine("SelectedDB: " + frm.SelectedDB);
				}
				catch (ArgumentOutOfRangeException)
				{
					Console.WriteLine("SelectedDB: (no row selected)");
				}
				Console.WriteLine("New database name: " + frm.txtNewDatabase.Text);
				Console.WriteLine("StripTimestamp: " + frm.StripTimestamp);
				Console.WriteLine("ForceBackup: " + frm.ForceBackup);
				Console.WriteLine("LastDbServer: " + frm.LastDbServer);
			}
		}
	}
}

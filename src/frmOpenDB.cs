/*
 * A WinForms dialog for choosing a SQL Server instance and a database on it, in one of four modes
 * (open, create, save-as, admin). Instance names come from constructor arguments or from
 * SqlInstance events of the browser client and go into the server combo. Picking a server clears
 * the grid, may ask for SQL credentials, and queues GetDatabaseNames on the thread pool, which
 * reads the server version, lists the "mekm" databases and posts a list, an error text or a
 * "GetSqlAuth" request back through BeginInvoke to GetDatabaseNamesCallback. Volatile fields pass
 * version, free space and the old-server flag from the worker to two 250 ms timers, which animate
 * dots until values arrive. Stale results are dropped by comparing the server string carried as
 * state with the current selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using MEKM3.Remote.Client;
using MekmGlobals;
using MekmSqlSmo;
using MekmTranslator;
using IxleRia.RwImageCombos;

namespace MEKM3
{
	public partial class frmOpenDB : TransForm
	{
		/// <summary>
		/// Bitmap placed in the first column of every database row added by
		/// GetDatabaseNamesCallback.
		/// </summary>
		private Image DBIcon;
		private ImageList iListDbServer;

		/// <summary>
		/// Mode chosen in the constructor; it sets the title, the OK text, whether the new-name box
		/// shows, and how selection and typing enable OK.
		/// </summary>
		public enum DbAdminTypes
		{
			Open = 0,
			Create,
			SaveAs,
			Admin
		}

		/// <summary>
		/// Null when built through the ThisServersOnly constructor; handlers are attached in the
		/// constructor and detached in frmOpenDB_Disposed.
		/// </summary>
		private MekmSqlBrowserClient SqlBrowserClient;
		/// <summary>
		/// Upper-cased names listed for the current server, used by EnableBtnOK and
		/// SetPresetDatabaseName to reject or renumber a name that already exists.
		/// </summary>
		private List<string> ExistingDatabaseNames = new List<string>();
		/// <summary>
		/// Instances already in the combo, so repeated browser replies do not add the same entry
		/// twice.
		/// </summary>
		private List<string> ExistingServerInstances = new List<string>();
		/// <summary>
		/// Written by the worker thread and read by the version timer and btnOK_Click; true when
		/// the server's major version is 9 or lower.
		/// </summary>
		private volatile bool IsOldServer;
		private DbAdminTypes runningAdminType;
		private bool ManuallyOnly;
		private bool AllowSqlAuth;
		private bool UseFixedAuth;
		/// <summary>
		/// Set on close and dispose; the worker checks it before calling BeginInvoke on the form.
		/// </summary>
		private bool IsClosed;
		private bool forceBackup;
		/// <summary>
		/// Null while the version is loading (the timer animates dots); empty when the version
		/// query failed.
		/// </summary>
		private volatile string SqlServerVersionName;
		private volatile string SqlServerFreeSpace;
		/// <summary>
		/// Follows the user's edits in txtNewDatabase, while originalRestoreFilename keeps the name
		/// passed in so the timestamp checkbox can recompute from it.
		/// </summary>
		private string presetDatabaseName = "";
		private string originalRestoreFilename = "";
		/// <summary>
		/// Public so the caller can read the server chosen when OK or a double-click closed the
		/// dialog.
		/// </summary>
		public string LastDbServer = "";
		private string AutoOpenSqlServerName = "";
		/// <summary>
		/// Semicolon-separated server list; when non-empty, the combo holds only these entries and
		/// the search button is hidden.
		/// </summary>
		private string ThisServersOnly = "";

		/// <summary>
		/// Only initializes controls and translation keys; none of the mode, image-list or
		/// browser-client setup of the private constructor runs here.
		/// </summary>
		public frmOpenDB()
		{
			InitializeComponent();
			Translate();
			Translate("OpenSql", "SQL Datenbank öffnen");
			Translate("CreateSql", "SQL Datenbank erstellen");
			Translate("SaveSql", "SQL Datenbank speichern");
			Translate("Open", "Öffnen");
			Translate("Create", "Erstellen");
			Translate("Save", "Speichern");
			Translate("SearchSqlError", "Fehler beim Suchen nach SQL-Servern!");
			Translate("Database", "Datenbank");
			Translate("IncompatibleSqlServer", "Der vorliegende {0} ist nicht kompatibel!");
			Translate("NeededSqlServer", "Benötigt wird mindestens die Version Microsoft SQL Server 2008.");
			Translate("RecommendSqlServer", "Empfohlen wird Microsoft SQL Server 2014 oder neuer.");
		}

		/// <summary>
		/// Opens with the full server discovery; ThisServersOnly is passed empty.
		/// </summary>
		public frmOpenDB(bool ManuallyOnly, bool AllowSqlAuth, string FixedSqlUserName, string FixedSqlPassword, string LastDbServer, string AutoOpenSqlServerName, DbAdminTypes type, MekmSqlBrowserClient SqlBrowserClient, string NewDbName)
			: this(ManuallyOnly, AllowSqlAuth, FixedSqlUserName, FixedSqlPassword, LastDbServer, AutoOpenSqlServerName, type, "", SqlBrowserClient, NewDbName)
		{
		}

		/// <summary>
		/// Fixed Open mode with no browser client, so servers come only from the given semicolon
		/// list.
		/// </summary>
		public frmOpenDB(string ThisServersOnly, bool AllowSqlAuth, string FixedSqlUserName, string FixedSqlPassword)
			: this(false, AllowSqlAuth, FixedSqlUserName, FixedSqlPassword, "", "", DbAdminTypes.Open, ThisServersOnly, null, "")
		{

		}

		private frmOpenDB(bool ManuallyOnly, bool AllowSqlAuth, string FixedSqlUserName, string FixedSqlPassword, string LastDbServer, string AutoOpenSqlServerName, DbAdminTypes type, string ThisServersOnly, MekmSqlBrowserClient SqlBrowserClient, string NewDbName)
		{
			InitializeComponent();
			Translate();

			this.LastDbServer = LastDbServer;
			this.AutoOpenSqlServerName = AutoOpenSqlServerName;
			this.ManuallyOnly = ManuallyOnly;
			this.AllowSqlAuth = AllowSqlAuth;
			this.ThisServersOnly = ThisServersOnly;
			this.runningAdminType = type;
			// Fixed credentials apply only when both are non-null; they go into the shared
			// MekmSqlSettings, and UseFixedAuth later lets the worker switch to SQL authentication
			// without asking.
			if (FixedSqlUserName != null && FixedSqlPassword != null)
			{
				UseFixedAuth = true;
				MekmSqlSettings.SqlSettings.SqlUserName = FixedSqlUserName;
				MekmSqlSettings.SqlSettings.SqlPassword = FixedSqlPassword;
			}
			switch (type)
			{
				case DbAdminTypes.Open:
					// In Open mode the name passed in is used to preselect a matching database row
					// after loading.
					originalRestoreFilename = NewDbName;
					presetDatabaseName = NewDbName;

					Text = Translate("OpenSql", "SQL Datenbank öffnen");
					lblNewDatabaseName.Visible = false;
					txtNewDatabase.Visible = false;
					btnOK.Text = Translate("Open", "Öffnen");
					// The create panel's contents are hidden in this mode, so its margin is
					// removed to avoid a gap under the grid.
					panelCreate.Margin = new Padding(0);
					break;
				case DbAdminTypes.Create:
					// Invalid characters are replaced before the name is used as a suggestion; OK
					// stays disabled until EnableBtnOK accepts a name.
					presetDatabaseName = RemoveInvalidChar(NewDbName);
					originalRestoreFilename = presetDatabaseName;

					Text = Translate("CreateSql", "SQL Datenbank erstellen");
					lblNewDatabaseName.Visible = true;
					txtNewDatabase.Visible = true;
					btnOK.Text = Translate("Create", "Erstellen");
					btnOK.Enabled = false;
					txtNewDatabase.Focus();
					break;
				case DbAdminTypes.SaveAs:
					presetDatabaseName = RemoveInvalidChar(NewDbName);
					originalRestoreFilename = presetDatabaseName;

					Text = Translate("SaveSql", "SQL Datenbank speichern");
					lblNewDatabaseName.Visible = true;
					txtNewDatabase.Visible = true;
					btnOK.Text = Translate("Save", "Speichern");
					btnOK.Enabled = false;
					// The timestamp checkbox is shown only in SaveAs;
					// chkRemoveTimeStamp_CheckedChanged acts only while it is visible.
					chkRemoveTimeStamp.Visible = true;
					txtNewDatabase.Focus();
					break;
				case DbAdminTypes.Admin:
					originalRestoreFilename = NewDbName;
					presetDatabaseName = NewDbName;
					break;
			}

			lblSqlServerVersionName.Text = "";
			lblSqlServerFreeSpace.Text = "";

			DBIcon = SqlFormIcons.DB.ToBitmap();

			// Server icons are square at SqlFormIcons.IconHeight; the first layout row is fixed to
			// that height plus the combo's vertical margin and 6 pixels.
			iListDbServer = new ImageList();
			iListDbServer.ColorDepth = ColorDepth.Depth32Bit;
			iListDbServer.TransparentColor = Color.Transparent;
			iListDbServer.ImageSize = new Size(SqlFormIcons.IconHeight, SqlFormIcons.IconHeight);
			iListDbServer.Images.Add(SqlFormIcons.DbServer);

			iCmbServers.MinimumSize = new Size(SqlFormIcons.IconHeight, SqlFormIcons.IconHeight);
			iCmbServers.ImageList = iListDbServer;
			iCmbServers.Height = SqlFormIcons.IconHeight + iCmbServers.Margin.Vertical;
			tableLayoutPanel1.RowStyles[0].SizeType = SizeType.Absolute;
			tableLayoutPanel1.RowStyles[0].Height = SqlFormIcons.IconHeight + iCmbServers.Margin.Vertical + 6;

			Disposed += frmOpenDB_Disposed;

			this.SqlBrowserClient = SqlBrowserClient;
			if (this.SqlBrowserClient != null)
			{
				SqlBrowserClient.SqlInstance += SqlBrowserClient_SqlInstance;
				SqlBrowserClient.ThreadException += SqlBrowserClient_ThreadException;
			}

			// The service-config executable keeps the dialog size in the SQL settings, other hosts
			// use the user settings; frmOpenDB_FormClosing saves through the same split.
			if (System.Windows.Forms.Application.ExecutablePath.ToLowerInvariant().EndsWith("mekmserviceconfig.exe"))
			{
				Size = MekmSqlSettings.SqlSettings.OpenDbSize;
			}
			else
			{
				MekmUserSettings.UserSettings.RestoreWindowSize(this);
			}

			// Minimum width keeps both button groups visible: their widths plus 40 pixels.
			this.MinimumSize = new Size(tableLayoutPanelButtonsLeft.Width + tableLayoutPanelButtonsRight.Width + 40, 0);
		}

		/// <summary>
		/// Replaces ';' and every character invalid in a Windows file name with '_', e.g. "a;b:c"
		/// becomes "a_b_c".
		/// </summary>
		private string RemoveInvalidChar(string name)
		{
			string res = name.Replace(';', '_');
			foreach (char c in Path.GetInvalidFileNameChars())
			{
				res = res.Replace(c, '_');
			}
			return res;
		}

		private void frmOpenDB_FormClosed(object sender, FormClosedEventArgs e)
		{
			IsClosed = true;
		}

		private void frmOpenDB_Disposed(object sender, EventArgs e)
		{
			IsClosed = true;
			if (SqlBrowserClient != null)
			{
				SqlBrowserClient.ThreadException -= SqlBrowserClient_ThreadException;
				SqlBrowserClient.SqlInstance -= SqlBrowserClient_SqlInstance;
			}
		}

		/// <summary>
		/// Errors raised by the browser client's background search are shown with this form as
		/// owner.
		/// </summary>
		private void SqlBrowserClient_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			frmErrorBox.ShowDialog(this, ErrorNums.ErrorSourceImportLib, "Mobile Easykey Manager", Translate("SearchSqlError", "Fehler beim Suchen nach SQL-Servern!") + "\n\n" + e.Exception.Message, e.Exception);
		}

		public bool StripTimestamp
		{
			get { return chkRemoveTimeStamp.Checked; }
			set { chkRemoveTimeStamp.Checked = value; }
		}

		public bool ForceBackup
		{
			get { return forceBackup; }
		}

		/// <summary>
		/// Combo text is either "host::server" or "host\instance"; "PC1\SQLEXPRESS" gives "PC1" and
		/// "gw::PC1\X" gives "gw".
		/// </summary>
		public string SelectedHost
		{
			get
			{
				if (iCmbServers.Text.Contains("::"))
				{
					return iCmbServers.Text.Split(new[] { "::" }, StringSplitOptions.None)[0];
				}
				else
				{
					return iCmbServers.Text.Split('\\')[0];
				}
			}
		}

		/// <summary>
		/// Takes the part after "::" if present and drops a trailing "\MSSQLSERVER" (12
		/// characters), the default-instance name, so "PC1\MSSQLSERVER" becomes "PC1".
		/// </summary>
		public string SelectedServer
		{
			get
			{
				string server = iCmbServers.Text;
				if (server.Contains("::"))
				{
					server = server.Split(new[] { "::" }, StringSplitOptions.None)[1];
				}
				if (server.ToUpperInvariant().EndsWith("\\MSSQLSERVER"))
				{
					return server.Substring(0, server.Length - 12);
				}
				else
				{
					return server;
				}
			}
		}

		public string SelectedHostServerInstance
		{
			get
			{
				return iCmbServers.Text;
			}
		}

		/// <summary>
		/// Requires a selected row; column DBName holds the name without the "mekm" prefix.
		/// </summary>
		public string SelectedDB
		{
			get
			{
				return (string)dgvDB.SelectedRows[0].Cells[DBName.Index].Value;
			}
		}

		private void frmOpenDB_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Focuses the control that fits the mode, then fills the server combo from the first
		/// source that applies: broadcast search when ManuallyOnly, the ThisServersOnly list, a
		/// full instance name in AutoOpenSqlServerName (combo locked), a host-only
		/// AutoOpenSqlServerName (host query), LastDbServer, or else a broadcast search.
		/// </summary>
		private void frmOpenDB_Shown(object sender, EventArgs e)
		{
			switch (runningAdminType)
			{
				case DbAdminTypes.Open:
					dgvDB.Focus();
					break;
				case DbAdminTypes.Create:
				case DbAdminTypes.SaveAs:
					txtNewDatabase.Focus();
					break;
				case DbAdminTypes.Admin:
					break;
			}
			if (ManuallyOnly)
			{
				try
				{
					searchMode = frmOpenDbSearchServer.SearchModes.Auto;
					SqlBrowserClient.StartGetInstances();
				}
				catch (Exception ex)
				{
					frmErrorBox.ShowDialog(this, ErrorNums.FirmwareUpdaterConnection, Application.ProductName, ex);
				}
			}
			else if (ThisServersOnly != "")
			{
				// Each entry is added as given; setting SelectedIndex to 0 below fires
				// iCmbServers_SelectedIndexChanged, which starts loading that server.
				foreach (string s in ThisServersOnly.Split(';'))
				{
					ExistingServerInstances.Add(s);
					this.iCmbServers.Items.Add(null, s, 0);
				}
				try
				{
					// Any exception from the selection, including from the load it triggers, is
					// swallowed here.
					iCmbServers.SelectedIndex = 0;
				}
				catch { }
				btnSearchServer.Enabled = false;
				btnSearchServer.Visible = false;
			}
			else if (AutoOpenSqlServerName.Contains("\\"))
			{
				ExistingServerInstances.Add(AutoOpenSqlServerName);
				this.iCmbServers.Items.Add(null, AutoOpenSqlServerName, 0);
				try
				{
					iCmbServers.SelectedIndex = 0;
				}
				catch { }
				iCmbServers.Enabled = false;
				btnSearchServer.Enabled = false;
			}
			else if (AutoOpenSqlServerName != "")
			{
				try
				{
					// HostName mode makes SqlBrowserClient_SqlInstance select the instance at once
					// when that host reports exactly one.
					searchMode = frmOpenDbSearchServer.SearchModes.HostName;
					SqlBrowserClient.StartGetInstances(AutoOpenSqlServerName);
				}
				catch (Exception ex)
				{
					frmErrorBox.ShowDialog(this, ErrorNums.FirmwareUpdaterConnection, Application.ProductName, ex);
				}
			}
			else if (LastDbServer != "")
			{
				ExistingServerInstances.Add(LastDbServer);
				this.iCmbServers.Items.Add(null, LastDbServer, 0);
				try
				{
					iCmbServers.SelectedIndex = 0;
				}
				catch { }
			}
			else
			{
				try
				{
					searchMode = frmOpenDbSearchServer.SearchModes.Auto;
					SqlBrowserClient.StartGetInstances();
				}
				catch (Exception ex)
				{
					frmErrorBox.ShowDialog(this, ErrorNums.FirmwareUpdaterConnection, Application.ProductName, ex);
				}
			}
			dgvDB.Sort(DBName, ListSortDirection.Ascending);
		}

		/// <summary>
		/// Adds each newly reported instance to the combo and to the open search-result dialog; the
		/// lock on dgvDB serializes overlapping calls of this handler.
		/// </summary>
		private void SqlBrowserClient_SqlInstance(object sender, MekmSqlBrowserClientEventArgs e)
		{
			lock (dgvDB)
			{
				bool changed = false;
				foreach (string Instance in e.Instances)
				{
					if (!ExistingServerInstances.Contains(Instance))
					{
						changed = true;

						if (SearchSelect != null)
							SearchSelect.AddServer(Instance);

						ExistingServerInstances.Add(Instance);
						RwImageComboItem item = iCmbServers.Items.Add(null, Instance, 0);
						try
						{
							// After an IP or host query that returned one instance, that instance
							// is selected and the result dialog closes; otherwise an instance is
							// selected only if nothing is selected yet and it matches LastDbServer
							// or no last server is known.
							if ((searchMode == frmOpenDbSearchServer.SearchModes.IP ||
								searchMode == frmOpenDbSearchServer.SearchModes.HostName) && e.Instances.Length == 1)
							{
								iCmbServers.SelectedItem = item;
								if (SearchSelect != null)
									this.SearchSelect.Close();
							}
							else if (LastDbServer == "" || LastDbServer == Instance)
							{
								if (iCmbServers.SelectedIndex == -1)
								{
									iCmbServers.SelectedItem = item;
								}
							}
						}
						catch
						{

						}
					}
				}
				// Closing and reopening an open dropdown redraws it so instances added during an
				// automatic search appear.
				if (searchMode == frmOpenDbSearchServer.SearchModes.Auto && changed && iCmbServers.DroppedDown)
				{
					iCmbServers.DroppedDown = false;
					iCmbServers.DroppedDown = true;
				}
			}
		}

		/// <summary>
		/// Also called directly with null arguments after rename and delete to reload the list;
		/// each call resets OK, the grid and the known names first.
		/// </summary>
		private void iCmbServers_SelectedIndexChanged(object sender, EventArgs e)
		{
			btnOK.Enabled = false;
			dgvDB.Rows.Clear();
			ExistingDatabaseNames.Clear();
			if (iCmbServers.SelectedIndex != -1)
			{
				panelError.Visible = false;
				// Centers the "connecting" panel over the grid; Refresh paints it now because a
				// credentials dialog may block below.
				panelConnect.Left = dgvDB.Left + (dgvDB.Width - panelConnect.Width) / 2;
				panelConnect.Top = dgvDB.Top + (dgvDB.Height - panelConnect.Height) / 2;
				panelConnect.Visible = true;
				panelConnect.Refresh();

				Cursor = Cursors.AppStarting;
				// Saved before the asynchronous load so GetDatabaseNamesCallback can restore the
				// selection or suggestion for the new list.
				oldPresetDbName = presetDatabaseName;

				if (runningAdminType == DbAdminTypes.Create || runningAdminType == DbAdminTypes.SaveAs)
				{
					lblNewDatabaseName.Enabled = false;
					txtNewDatabase.Enabled = false;
				}

				// autoSqlAuth lets the worker switch authentication on its own after a login
				// failure; any explicit answer in the credentials dialog turns that off.
				autoSqlAuth = true;
				// Holding Ctrl+Shift while choosing a server forces the credentials dialog: OK
				// selects SQL authentication, Cancel selects Windows authentication.
				if ((ModifierKeys & (Keys.Control | Keys.Shift)) == (Keys.Control | Keys.Shift))
				{
					using (frmSqlAuthentification frmSqlAuthentification = new frmSqlAuthentification())
					{
						if (frmSqlAuthentification.ShowDialog(this) == DialogResult.OK)
						{
							MekmSqlSettings.SqlSettings.UseSqlAuthentification = true;
							autoSqlAuth = false;
						}
						else
						{
							MekmSqlSettings.SqlSettings.UseSqlAuthentification = false;
							autoSqlAuth = false;
						}
					}
				}
				else
				{
					// Without AllowSqlAuth, Windows authentication is forced; otherwise a stored
					// SQL-auth setting prompts for credentials unless fixed ones were given, and
					// Cancel falls back to Windows authentication.
					if (!AllowSqlAuth)
					{
						MekmSqlSettings.SqlSettings.UseSqlAuthentification = false;
					}
					if (MekmSqlSettings.SqlSettings.IsSqlAuthentification)
					{
						if (!UseFixedAuth)
						{
							using (frmSqlAuthentification frmSqlAuthentification = new frmSqlAuthentification())
							{
								if (frmSqlAuthentification.ShowDialog(this) != DialogResult.OK)
								{
									MekmSqlSettings.SqlSettings.UseSqlAuthentification = false;
									autoSqlAuth = false;
								}
							}
						}
					}
				}

				// Null version and empty free space make the version timer show dots until the
				// worker reports.
				SqlServerVersionName = null;
				SqlServerFreeSpace = "";
				tmrSqlServerFreeSpace.Stop();
				lblSqlServerVersionName.Text = "";
				lblSqlServerFreeSpace.Text = "";
				// Records the current server so GetDatabaseNames can ignore version results for a
				// server no longer selected.
				RunningSqlServerVersionName_SelectedServer = SelectedServer;
				RunningSqlServerVersionName_SelectedHost = SelectedHostServerInstance.Contains("::") ? "" : SelectedHost;
				IsOldServer = false;
				// The server string is the work item's state; GetDatabaseNamesCallback compares it
				// with SelectedServer to drop stale replies.
				ThreadPool.QueueUserWorkItem(GetDatabaseNames, SelectedServer);
				tmrSqlServerVersionName.Start();
			}
		}

		/// <summary>
		/// Holds presetDatabaseName as it was when the current load started.
		/// </summary>
		private string oldPresetDbName = "";
		private volatile string RunningSqlServerVersionName_SelectedHost = "";
		private volatile string RunningSqlServerVersionName_SelectedServer = "";
		private bool autoSqlAuth = true;
		/// <summary>
		/// Set by each search start; SqlBrowserClient_SqlInstance uses it to decide auto-selection
		/// and dropdown refresh.
		/// </summary>
		private frmOpenDbSearchServer.SearchModes searchMode = frmOpenDbSearchServer.SearchModes.Manual;

		/// <summary>
		/// Runs on the UI thread via BeginInvoke. A List&lt;string&gt; fills the grid, a string
		/// starting with "GetSqlAuth" asks for credentials, any other string is shown in the error
		/// panel; replies for a server no longer selected are ignored.
		/// </summary>
		private void GetDatabaseNamesCallback(object state, object result)
		{
			if (state.ToString() == SelectedServer)
			{
				if (result.GetType() == typeof(List<string>))
				{
					foreach (string info in (List<string>)result)
					{
						dgvDB.Rows.Add(new object[] { DBIcon, info });
						// Names are stored upper-cased so later comparisons ignore case.
						ExistingDatabaseNames.Add(info.ToUpper());
					}
					dgvDB.Sort(DBName, ListSortDirection.Ascending);

					if (runningAdminType == DbAdminTypes.Create || runningAdminType == DbAdminTypes.SaveAs)
					{
						// Create and SaveAs suggest a name that does not collide with the loaded
						// list and re-enable the name box disabled at load start.
						SetPresetDatabaseName(oldPresetDbName);
						lblNewDatabaseName.Enabled = true;
						txtNewDatabase.Enabled = true;
					}
					else if (runningAdminType == DbAdminTypes.Open)
					{
						// Selection happens now; focus is moved by a one-shot timer tick once the
						// current handler has finished.
						SelectDatabase(oldPresetDbName);
						tmrFocusDatabaseList.Start();
					}
					EnableBtnOK();
				}
				else if (result.ToString().StartsWith("GetSqlAuth"))
				{
					using (frmSqlAuthentification frmSqlAuthentification = new frmSqlAuthentification())
					{
						if (frmSqlAuthentification.ShowDialog(this) == DialogResult.OK)
						{
							MekmSqlSettings.SqlSettings.UseSqlAuthentification = true;
							// Credentials accepted: the same server is queued again, now with SQL
							// authentication.
							ThreadPool.QueueUserWorkItem(GetDatabaseNames, state.ToString());
						}
						else
						{
							panelError.AutoSize = true;
							// Substring(10) removes the 10-character "GetSqlAuth" marker and Trim
							// removes the newline, leaving the server's message.
							lblExceptionMessage.Text = result.ToString().Substring(10).Trim();
							btnConnectionHelp.Visible = false;
							// An auto-sized panel wider than the grid minus 20 pixels is fixed to
							// that width, with its height taken from both labels plus 20.
							if (panelError.Width > dgvDB.Width - 20)
							{
								panelError.AutoSize = false;
								panelError.Width = dgvDB.Width - 20;
								panelError.Height = (lblExceptionMessage.Height + lblError.Height + 20);
							}
							panelError.Left = dgvDB.Left + (dgvDB.Width - panelError.Width) / 2;
							panelError.Top = dgvDB.Top + (dgvDB.Height - panelError.Height) / 2;
							panelError.Visible = true;
						}
					}
				}
				else
				{
					panelError.AutoSize = true;
					lblExceptionMessage.Text = result.ToString();
					if (panelError.Width > dgvDB.Width - 20)
					{
						panelError.AutoSize = false;
						panelError.Width = dgvDB.Width - 20;
						panelError.Height = (lblExceptionMessage.Height + lblError.Height + 20);
					}
					panelError.Left = dgvDB.Left + (dgvDB.Width - panelError.Width) / 2;
					panelError.Top = dgvDB.Top + (dgvDB.Height - panelError.Height) / 2;
					panelError.Visible = true;
				}
				// Hidden on every outcome for the current server; stale replies leave panel and
				// cursor as they are.
				panelConnect.Visible = false;
				Cursor = Cursors.Default;
			}
		}

		private void btnConnectionHelp_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Every 250 ms while the version is null, a dot is appended, restarting at one dot once
		/// the text exceeds 8 characters; when a value arrives it is shown, OK turns red for an old
		/// server, and the timer stops.
		/// </summary>
		private void tmrSqlServerVersionName_Tick(object sender, EventArgs e)
		{
			if (SqlServerVersionName == null)
			{
				if (lblSqlServerVersionName.Text.Length > 8)
				{
					lblSqlServerVersionName.Text = ".";
				}
				else
				{
					lblSqlServerVersionName.Text += ".";
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(SqlServerFreeSpace))
				{
					lblSqlServerVersionName.Text = SqlServerVersionName;
					lblSqlServerFreeSpace.Text = "(" + string.Format(CommonTranslations.Free, SqlServerFreeSpace) + ")";
				}
				else
				{
					lblSqlServerVersionName.Text = SqlServerVersionName;
					// Null free space hands the dot animation over to the free-space timer.
					if (SqlServerFreeSpace == null)
					{
						tmrSqlServerFreeSpace.Start();
					}
				}

				if (IsOldServer)
				{
					btnOK.ForeColor = Color.Red;
				}
				else
				{
					btnOK.ForeColor = SystemColors.ControlText;
				}

				tmrSqlServerVersionName.Stop();
			}
		}

		/// <summary>
		/// Shows free space once both values are set, clears the label for empty free space,
		/// animates up to three dots while it is null, and stops once it is not null.
		/// </summary>
		private void tmrSqlServerFreeSpace_Tick(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(SqlServerVersionName))
			{
				if (!string.IsNullOrEmpty(SqlServerFreeSpace))
				{
					lblSqlServerFreeSpace.Text = "(" + string.Format(CommonTranslations.Free, SqlServerFreeSpace) + ")";
				}
			}
			if (SqlServerFreeSpace == "")
			{
				lblSqlServerFreeSpace.Text = "";
			}
			if (SqlServerFreeSpace == null)
			{
				if (lblSqlServerFreeSpace.Text.Length >= 3)
				{
					lblSqlServerFreeSpace.Text = ".";
				}
				else
				{
					lblSqlServerFreeSpace.Text += ".";
				}
			}
			else
			{
				tmrSqlServerFreeSpace.Stop();
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread. First reads the server version through MekmSmo; if another
		/// server was selected meanwhile it returns without posting anything. A version failure
		/// leaves the version empty but still tries to list databases.
		/// </summary>
		private void GetDatabaseNames(object state)
		{
			string currentState = state.ToString();
			try
			{
				using (MekmSmo smo = new MekmSmo(currentState))
				{
					string ver = smo.SqlServerVersionName + (smo.IsExpressEdition ? " EXPRESS" : "");
					if (currentState == RunningSqlServerVersionName_SelectedServer)
					{
						SqlServerVersionName = ver;
						// Major version 9 or lower sets the flag that colours OK red and blocks
						// Create and SaveAs in btnOK_Click.
						if (smo.SqlServerVersion.Major <= 9)
						{
							IsOldServer = true;
						}
						else
						{
							IsOldServer = false;
						}
					}
					else
					{
						return;
					}
				}
			}
			catch (Exception)
			{
				if (currentState == RunningSqlServerVersionName_SelectedServer)
				{
					SqlServerVersionName = "";
					SqlServerFreeSpace = "";
					IsOldServer = false;
				}
				else
				{
					return;
				}
			}

			// Each read is tried twice with the current settings. With AllowSqlAuth, a second
			// failure that is a SqlException of severity 14 (SQL Server's class for security
			// errors such as a failed login) may switch authentication when autoSqlAuth is set.
			List<string> databaseNames = new List<string>();
			try
			{
				if (!AllowSqlAuth)
				{
					try
					{
						databaseNames = ReadDatabaseNames(MekmSqlSettings.GetSqlConnectionString(currentState));
					}
					catch
					{
						databaseNames = ReadDatabaseNames(MekmSqlSettings.GetSqlConnectionString(currentState));
					}
				}
				else
				{
					try
					{
						databaseNames = ReadDatabaseNames(MekmSqlSettings.GetSqlConnectionString(currentState));
					}
					catch
					{
						try
						{
							databaseNames = ReadDatabaseNames(MekmSqlSettings.GetSqlConnectionString(currentState));
						}
						catch (SqlException ex)
						{
							if (ex.Class == 14)
							{
								if (autoSqlAuth)
								{
									// From SQL auth it tries Windows auth and keeps that setting
									// if it works; with fixed credentials it tries SQL auth;
									// otherwise it posts a "GetSqlAuth" request so the UI can
									// prompt.
									if (MekmSqlSettings.SqlSettings.IsSqlAuthentification)
									{
										try
										{
											databaseNames = ReadDatabaseNames(MekmSqlSettings.GetSqlConnectionString_WinAuth(currentState));
											MekmSqlSettings.SqlSettings.UseSqlAuthentification = false;
										}
										catch
										{
											// Rethrowing the original SqlException lets the outer
											// catch report the login error instead of the
											// Windows-auth one.
											throw ex;
										}
									}
									else if (UseFixedAuth)
									{
										databaseNames = ReadDatabaseNames(MekmSqlSettings.GetSqlConnectionString_SqlAuth(currentState));
										MekmSqlSettings.SqlSettings.UseSqlAuthentification = true;
									}
									else if (!IsClosed)
									{
										try
										{
											BeginInvoke(new GetDatabaseNamesCallbackDelegate(GetDatabaseNamesCallback), new object[] { state, "GetSqlAuth" + "\n" + ex.Message });
										}
										catch { }
									}
								}
								else
								{
									throw ex;
								}
							}
							else
							{
								throw ex;
							}
						}
					}
				}
				// BeginInvoke can fail if the form's handle is gone, so such failures are
				// swallowed.
				if (!IsClosed)
				{
					try
					{
						BeginInvoke(new GetDatabaseNamesCallbackDelegate(GetDatabaseNamesCallback), new object[] { state, databaseNames });
					}
					catch { }
				}
			}
			catch (Exception ex)
			{
				if (!IsClosed)
				{
					try
					{
						BeginInvoke(new GetDatabaseNamesCallbackDelegate(GetDatabaseNamesCallback), new object[] { state, ex.Message });
					}
					catch { }
				}
			}
		}

		private delegate void GetDatabaseNamesCallbackDelegate(object state, object result);

		/// <summary>
		/// Lists names from master..sysdatabases, keeping those starting with the case-sensitive
		/// prefix "mekm" and removing it, so "mekmStore" becomes "Store". Returns an empty list
		/// without connecting if the form is already closed.
		/// </summary>
		private List<string> ReadDatabaseNames(string SqlConnectionString)
		{
			List<string> databaseNames = new List<string>();
			const string sql = "SELECT name FROM master..sysdatabases";
			using (SqlConnection conn = SqlEx.NewSqlConnection(SqlConnectionString))
			{
				using (SqlCommand cmd = new SqlCommand(sql, conn))
				{
					if (IsClosed)
					{
						return databaseNames;
					}
					conn.Open();
					try
					{
						SqlDataReader rdr = cmd.ExecuteReader();
						while (rdr.Read())
						{
							if (((string)rdr["name"]).StartsWith("mekm"))
							{
								databaseNames.Add(((string)rdr["name"]).Substring(4));
							}
						}
					}
					finally
					{
						conn.Close();
					}
				}
			}
			return databaseNames;
		}

		private void tmrSearch_Tick(object sender, EventArgs e)
		{
			tmrSearch.Enabled = false;
		}

		/// <summary>
		/// Selects the first row whose name matches ignoring case and scrolls it into view; with no
		/// match the selection is left as it is.
		/// </summary>
		private void SelectDatabase(string dbName)
		{
			string searchName = dbName.ToUpperInvariant();
			foreach (DataGridViewRow row in dgvDB.Rows)
			{
				if (row.Cells[DBName.Index].Value.ToString().ToUpperInvariant() == searchName)
				{
					if (!row.Selected)
					{
						dgvDB.ClearSelection();
						row.Selected = true;
						if (!row.Displayed)
						{
							try
							{
								// A row above the view becomes the first shown row; otherwise it
								// is placed near the bottom, e.g. row 30 with 10 rows shown makes
								// row 22 first. Scroll errors are ignored.
								if (row.Index < dgvDB.FirstDisplayedScrollingRowIndex)
								{
									dgvDB.FirstDisplayedScrollingRowIndex = row.Index;
								}
								else if (row.Index - dgvDB.DisplayedRowCount(false) + 2 >= 0)
								{
									dgvDB.FirstDisplayedScrollingRowIndex = row.Index - dgvDB.DisplayedRowCount(false) + 2;
								}
								else if (row.Index - dgvDB.DisplayedRowCount(false) + 1 >= 0)
								{
									dgvDB.FirstDisplayedScrollingRowIndex = row.Index - dgvDB.DisplayedRowCount(false) + 1;
								}
								else
								{
									dgvDB.FirstDisplayedScrollingRowIndex = 0;
								}
							}
							catch { }
						}
					}
					return;
				}
			}
		}

		/// <summary>
		/// Builds a new-database suggestion from a file name: strips ".lt", ".mekmdb" and SQL
		/// version suffixes, moves a leading timestamp to the end, optionally removes it, and
		/// numbers the name until it is unused.
		/// </summary>
		private void SetPresetDatabaseName(string dbName)
		{
			string Name = dbName;
			if (Name == "")
			{
				Name = Translate("Database", "Datenbank");
			}
			// ".mekmdb" is removed first so the extension beneath it can be checked; an extension
			// starting ".sql20" is dropped, or else a trailing ".sql14.0", ".sql13.0" or
			// ".sql12.0" (8 characters).
			if (Name.ToLowerInvariant().EndsWith(".lt"))
			{
				Name = Name.Substring(0, Name.Length - 3);
			}
			string ext = Path.GetExtension(Name);
			if (ext.ToLowerInvariant() == ".mekmdb")
			{
				Name = Path.GetFileNameWithoutExtension(Name);
				ext = Path.GetExtension(Name);
			}
			if (ext.ToLowerInvariant().StartsWith(".sql20"))
			{
				Name = Path.GetFileNameWithoutExtension(Name);
			}
			else if (Name.ToLowerInvariant().EndsWith(".sql14.0") || Name.ToLowerInvariant().EndsWith(".sql13.0") || Name.ToLowerInvariant().EndsWith(".sql12.0"))
			{
				Name = Name.Substring(0, Name.Length - 8);
			}
			// A leading "dddd-dd-dd_dd-dd-dd_" (20 characters) moves to the end without its
			// seconds: "1234-56-78_90-12-34_Shop" becomes "Shop_1234-56-78_90-12".
			if (Name.Length > 20 && Char.IsDigit(Name[0]) && Char.IsDigit(Name[1]) && Char.IsDigit(Name[2]) && Char.IsDigit(Name[3]) && Name[4] == '-' &&
				Char.IsDigit(Name[5]) && Char.IsDigit(Name[6]) && Name[7] == '-' &&
				Char.IsDigit(Name[8]) && Char.IsDigit(Name[9]) && Name[10] == '_' &&
				Char.IsDigit(Name[11]) && Char.IsDigit(Name[12]) && Name[13] == '-' &&
				Char.IsDigit(Name[14]) && Char.IsDigit(Name[15]) && Name[16] == '-' &&
				Char.IsDigit(Name[17]) && Char.IsDigit(Name[18]) && Name[19] == '_')
			{
				Name = Name.Substring(20) + "_" + Name.Substring(0, 16);
			}

			if (chkRemoveTimeStamp.Checked)
			{
				// With the checkbox set, a trailing "_dddd-dd-dd_dd-dd" (17 characters) is
				// removed, so "Shop_1234-56-78_90-12" becomes "Shop".
				if (Name.Length > 17 && Name[Name.Length - 17] == '_' &&
					Char.IsDigit(Name[Name.Length - 16]) && Char.IsDigit(Name[Name.Length - 15]) && Char.IsDigit(Name[Name.Length - 14]) && Char.IsDigit(Name[Name.Length - 13]) && Name[Name.Length - 12] == '-' &&
					Char.IsDigit(Name[Name.Length - 11]) && Char.IsDigit(Name[Name.Length - 10]) && Name[Name.Length - 9] == '-' &&
					Char.IsDigit(Name[Name.Length - 8]) && Char.IsDigit(Name[Name.Length - 7]) && Name[Name.Length - 6] == '_' &&
					Char.IsDigit(Name[Name.Length - 5]) && Char.IsDigit(Name[Name.Length - 4]) && Name[Name.Length - 3] == '-' &&
					Char.IsDigit(Name[Name.Length - 2]) && Char.IsDigit(Name[Name.Length - 1]))
				{
					Name = Name.Substring(0, Name.Length - 17);
				}
			}

			// Brackets become '-'; while the name exists ".1", ".2" and so on are appended, so an
			// existing "Shop" gives "Shop.1".
			int cnt = 0;
			string dbName2 = Name.Replace("[", "-").Replace("]", "-");
			while (ExistingDatabaseNames.Contains(dbName2.ToUpper()))
			{
				cnt++;
				dbName2 = Name + "." + cnt.ToString();
			}
			txtNewDatabase.Text = dbName2;
			dgvDB.ClearSelection();
			// Stores the unprocessed input, so the next load derives its suggestion from it again.
			presetDatabaseName = dbName;
			tmrFocusNewDatabaseName.Start();
		}

		private void chkRemoveTimeStamp_CheckedChanged(object sender, EventArgs e)
		{
			// Only SaveAs shows the checkbox, and the suggestion is always rebuilt from the
			// unedited name passed in.
			if (chkRemoveTimeStamp.Visible)
			{
				SetPresetDatabaseName(originalRestoreFilename);
			}
		}

		private void tmrFocusDatabaseList_Tick(object sender, EventArgs e)
		{
			tmrFocusDatabaseList.Stop();
			dgvDB.Focus();
		}

		private void tmrFocusNewDatabaseName_Tick(object sender, EventArgs e)
		{
			tmrFocusNewDatabaseName.Stop();
			txtNewDatabase.Focus();
			txtNewDatabase.SelectAll();
		}

		/// <summary>
		/// In Create and SaveAs, choosing a row copies its name into the box as a starting point;
		/// that name exists, so OK stays off until the text is changed.
		/// </summary>
		private void dgvDB_SelectionChanged(object sender, EventArgs e)
		{
			switch (runningAdminType)
			{
				case DbAdminTypes.Open:
					btnOK.Enabled = (iCmbServers.SelectedItem != null && dgvDB.SelectedRows.Count > 0);
					break;
				case DbAdminTypes.Create:
				case DbAdminTypes.SaveAs:
					if (dgvDB.SelectedRows.Count > 0)
					{
						txtNewDatabase.Text = (string)dgvDB.SelectedRows[0].Cells[DBName.Index].Value;
						btnOK.Enabled = false;
						txtNewDatabase.SelectAll();
					}
					if (iCmbServers.SelectedItem != null)
					{
						btnOK.Enabled = false;
					}
					break;
				case DbAdminTypes.Admin:
					break;
			}
			// Delete and rename depend only on a row being selected, in every mode.
			btnDelete.Enabled = (dgvDB.SelectedRows.Count > 0);
			btnRename.Enabled = (dgvDB.SelectedRows.Count > 0);
		}

		/// <summary>
		/// Double-click confirms only in Open mode; clicks on the header (row index -1) are
		/// ignored.
		/// </summary>
		private void dgvDB_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && dgvDB.SelectedRows.Count > 0)
			{
				switch (runningAdminType)
				{
					case DbAdminTypes.Open:
						LastDbServer = iCmbServers.SelectedText;
						DialogResult = DialogResult.OK;
						Close();
						break;
				}
			}
		}

		/// <summary>
		/// Non-null only while a search-result dialog is open; SqlBrowserClient_SqlInstance feeds
		/// servers into it and may close it.
		/// </summary>
		frmOpenDbSearchSelect SearchSelect;

		/// <summary>
		/// Clears all servers and databases, then searches by the chosen mode: an IP address query,
		/// a manual name (added directly when it contains a backslash, otherwise queried as a
		/// host), or a broadcast search. A server picked in the result dialog is selected in the
		/// combo ignoring case.
		/// </summary>
		private void btnSearchServer_Click(object sender, EventArgs e)
		{
			using (frmOpenDbSearchServer frm = new frmOpenDbSearchServer())
			{
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					lock (iCmbServers)
					{
						ExistingServerInstances.Clear();
						iCmbServers.Items.Clear();
					}
					dgvDB.Rows.Clear();
					ExistingDatabaseNames.Clear();
					dgvDB.Refresh();

					switch (frm.SeachMode)
					{
						case frmOpenDbSearchServer.SearchModes.IP:
							{
								SearchSelect = new frmOpenDbSearchSelect();
								try
								{
									searchMode = frmOpenDbSearchServer.SearchModes.IP;
									SqlBrowserClient.StartGetInstances(frm.IPAddress);
									using (SearchSelect)
									{
										if (SearchSelect.ShowDialog(this) == DialogResult.OK)
										{
											try
											{
												lock (iCmbServers)
												{
													// Resetting to -1 first makes the later selection
													// fire SelectedIndexChanged even when the same index
													// is chosen again.
													iCmbServers.SelectedIndex = -1;
													string searchServer = SearchSelect.SelectedServer.ToLowerInvariant();
													for (int i = 0; i < iCmbServers.Items.Count; i++)
													{
														if (iCmbServers.Items[i].Text.ToLowerInvariant() == searchServer)
														{
															iCmbServers.SelectedIndex = i;
															break;
														}
													}
												}
											}
											catch { }
										}
									}
								}
								catch (Exception ex)
								{
									frmErrorBox.ShowDialog(this, ErrorNums.FirmwareUpdaterConnection, "Mobile Easykey Manager", ex);
								}
								finally
								{
									// Cleared so later browser replies no longer touch the
									// disposed result dialog.
									SearchSelect = null;
								}
							}
							break;
						case frmOpenDbSearchServer.SearchModes.Manual:
							if (frm.ServerName.Contains("\\"))
							{
								searchMode = frmOpenDbSearchServer.SearchModes.Manual;

								if (!ExistingServerInstances.Contains(frm.ServerName))
								{
									ExistingServerInstances.Add(frm.ServerName);
									RwImageComboItem item = iCmbServers.Items.Add(null, frm.ServerName, 0);
									try
									{
										lock (iCmbServers)
										{
											iCmbServers.SelectedItem = item;
										}
									}
									catch { }
								}
							}
							else
							{
								SearchSelect = new frmOpenDbSearchSelect();
								try
								{
									searchMode = frmOpenDbSearchServer.SearchModes.IP;
									SqlBrowserClient.StartGetInstances(frm.ServerName);
									using (SearchSelect)
									{
										if (SearchSelect.ShowDialog(this) == DialogResult.OK)
										{
											try
											{
												lock (iCmbServers)
												{
													iCmbServers.SelectedIndex = -1;
													string searchServer = SearchSelect.SelectedServer.ToLowerInvariant();
													for (int i = 0; i < iCmbServers.Items.Count; i++)
													{
														if (iCmbServers.Items[i].Text.ToLowerInvariant() == searchServer)
														{
															iCmbServers.SelectedIndex = i;
															break;
														}
													}
												}
											}
											catch { }
										}
									}
								}
								catch (Exception ex)
								{
									frmErrorBox.ShowDialog(this, ErrorNums.FirmwareUpdaterConnection, "Mobile Easykey Manager", ex);
								}
								finally
								{
									SearchSelect = null;
								}
							}
							break;
						case frmOpenDbSearchServer.SearchModes.Auto:
						default:
							searchMode = frmOpenDbSearchServer.SearchModes.Auto;
							SearchSelect = new frmOpenDbSearchSelect();
							try
							{
								SqlBrowserClient.StartGetInstances();
								using (SearchSelect)
								{
									if (SearchSelect.ShowDialog(this) == DialogResult.OK)
									{
										try
										{
											lock (iCmbServers)
											{
												iCmbServers.SelectedIndex = -1;
												string searchServer = SearchSelect.SelectedServer.ToLowerInvariant();
												for (int i = 0; i < iCmbServers.Items.Count; i++)
												{
													if (iCmbServers.Items[i].Text.ToLowerInvariant() == searchServer)
													{
														iCmbServers.SelectedIndex = i;
														break;
													}
												}
											}
										}
										catch { }
									}
								}
							}
							catch (Exception ex)
							{
								frmErrorBox.ShowDialog(this, ErrorNums.FirmwareUpdaterConnection, Application.ProductName, ex);
							}
							finally
							{
								SearchSelect = null;
							}
							break;
					}
				}
			}
		}

		/// <summary>
		/// Open needs a server and a selected row; the other modes need a server, a non-empty name
		/// and a name not in ExistingDatabaseNames, compared upper-cased.
		/// </summary>
		private void EnableBtnOK()
		{
			switch (runningAdminType)
			{
				case DbAdminTypes.Open:
					btnOK.Enabled = iCmbServers.SelectedItem != null && dgvDB.SelectedRows.Count > 0;
					break;
				case DbAdminTypes.Create:
				case DbAdminTypes.SaveAs:
				default:
					if (SelectedServer.Length > 0 && txtNewDatabase.Text.Length > 0 && !ExistingDatabaseNames.Contains(txtNewDatabase.Text.ToUpper()))
					{
						btnOK.Enabled = iCmbServers.SelectedItem != null;
					}
					else
					{
						btnOK.Enabled = false;
					}
					break;
			}
		}

		private void txtNewDatabase_TextChanged(object sender, EventArgs e)
		{
			EnableBtnOK();
			// Keeping the typed text as preset means a reload after changing server keeps the
			// user's name as the basis of its suggestion.
			presetDatabaseName = txtNewDatabase.Text;
		}

		/// <summary>
		/// Rejects quotes, slash, colon, semicolon, brackets, backslash and any invalid file-name
		/// character with a beep; characters below 32, such as backspace, pass through.
		/// </summary>
		private void txtNewDatabase_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case '\"':
				case '\'':
				case '/':
				case ':':
				case ';':
				case '[':
				case '\\':
				case ']':
					e.Handled = true;
					SystemSounds.Beep.Play();
					break;
				default:
					if (e.KeyChar >= 32)
					{
						foreach (char c in Path.GetInvalidFileNameChars())
						{
							if (c == e.KeyChar)
							{
								e.Handled = true;
								SystemSounds.Beep.Play();
							}
						}
					}
					break;
			}
		}

		/// <summary>
		/// Needs a selected row, which is why the button is enabled only then; on OK the list is
		/// reloaded through the server-selection handler.
		/// </summary>
		private void btnRename_Click(object sender, EventArgs e)
		{
			using (frmOpenDBRename frmOpenDBRename = new frmOpenDBRename(iCmbServers.SelectedText, (string)dgvDB.SelectedRows[0].Cells[DBName.Index].Value))
			{
				if (frmOpenDBRename.ShowDialog(this) == DialogResult.OK)
				{
					iCmbServers_SelectedIndexChanged(null, null);
				}
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			using (frmOpenDBDelete frmOpenDBDelete = new frmOpenDBDelete(iCmbServers.SelectedText, (string)dgvDB.SelectedRows[0].Cells[DBName.Index].Value))
			{
				if (frmOpenDBDelete.ShowDialog(this) == DialogResult.OK)
				{
					iCmbServers_SelectedIndexChanged(null, null);
				}
			}
		}

		/// <summary>
		/// On a server flagged old, Create and SaveAs are refused with an explanation, while Open
		/// and Admin go on. Holding Ctrl+Shift sets ForceBackup for the caller.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (IsOldServer)
			{
				switch (runningAdminType)
				{
					case DbAdminTypes.Create:
					case DbAdminTypes.SaveAs:
						frmErrorBox.ShowDialog(this, ErrorNums.OldSqlServer, Text,
							string.Format(Translate("IncompatibleSqlServer", "Der vorliegende {0} ist nicht kompatibel!"), SqlServerVersionName ?? "Sql Server") + "\r\n" +
							Translate("NeededSqlServer", "Benötigt wird mindestens die Version Microsoft SQL Server 2008.") + "\r\n" +
							Translate("RecommendSqlServer", "Empfohlen wird Microsoft SQL Server 2014 oder neuer."));
						return;
				}
			}
			LastDbServer = iCmbServers.SelectedText;
			if ((ModifierKeys & (Keys.Control | Keys.Shift)) == (Keys.Control | Keys.Shift))
			{
				forceBackup = true;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void frmOpenDB_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Saving the size may fail; the error is ignored so closing goes on.
			try
			{
				if (System.Windows.Forms.Application.ExecutablePath.ToLowerInvariant().EndsWith("mekmserviceconfig.exe"))
				{
					MekmSqlSettings.SqlSettings.OpenDbSize = Size;
				}
				else
				{
					MekmUserSettings.UserSettings.SaveWindowPosition(this);
				}
			}
			catch { }
		}

		/// <summary>
		/// Restarts a broadcast search whenever the list opens, then processes messages for about
		/// 200 ms (10 × 20 ms) so early replies can be added before the list shows.
		/// </summary>
		private void iCmbServers_DropDown(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				searchMode = frmOpenDbSearchServer.SearchModes.Auto;
				if (this.SqlBrowserClient != null)
				{
					SqlBrowserClient.StartGetInstances();
					for (int i = 0; i < 10; i++)
					{
						Thread.Sleep(20);
						Application.DoEvents();
					}
				}
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}
	}
}

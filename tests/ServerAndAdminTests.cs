/*
 * Tests drive the database dialog frmOpenDB through scripted user actions. They cover how the
 * server list fills, the search and select sub-dialogs, renaming and deleting in admin mode,
 * localized captions, the saved window size, and opening a database with Enter. Each test wraps
 * its body in Run and sets the SQL login with SqlLogin before it builds the form. It then scripts
 * the shown dialog inside ShowDialog. The steps poll with Until because the server combo box and
 * the database grid fill while the dialog is already on screen.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MEKM3;
using MEKM3.Remote.Client;
using MekmGlobals;
using Xunit;
using static MekmOpenDb.Tests.Ui;

namespace MekmOpenDb.Tests
{
	public class ServerAndAdminTests
	{
		/// <summary>
		/// The expected list is compared after a descending sort and a join with '|', so discovery
		/// order is ignored. Express comes first because after the shared "localhost\" prefix 'S'
		/// sorts above 'A'. The cases expect both instances when auto is empty or "localhost" and
		/// last is empty. They expect only Old when last names it, and only Express when auto names
		/// it.
		/// </summary>
		[Theory]
		[InlineData("", "", Express + "|" + Old)]
		[InlineData("localhost", "", Express + "|" + Old)]
		[InlineData("", Old, Old)]
		[InlineData(Express, "", Express)]
		public void ServerList_FromBrowseHostOrFixedName(string auto, string last, string servers)
		{
			Run(async () =>
			{
				SqlLogin(true, "mekm");
				using (frmOpenDB form = OpenDB(frmOpenDB.DbAdminTypes.Open, auto, "", "mekm", "geheim", last))
				{
					await ShowDialog(form, async () =>
					{
						// The first entry must also be selected, so both conditions are polled
						// together.
						await Until(() => string.Join("|", Servers(form).OrderByDescending(s => s)) == servers && Get<ComboBox>(form, "iCmbServers").SelectedIndex == 0);
						form.Close();
					});
				}
			});
		}

		[Fact]
		public void DroppingDownTheList_BrowsesAgain()
		{
			Run(async () =>
			{
				SqlLogin(true, "mekm");
				using (frmOpenDB form = OpenDB(frmOpenDB.DbAdminTypes.Open, "", "", "mekm", "geheim", Express))
				{
					await ShowDialog(form, async () =>
					{
						// Waiting for Lager lets the first load finish, so at this point only the
						// last-used server Express is listed.
						await Until(() => Databases(form).Contains("Lager"));
						Assert.Equal(new[] { Express }, Servers(form));
						// Opening the drop-down must start a new browse, and the test passes only
						// once Old shows up as well.
						Get<ComboBox>(form, "iCmbServers").DroppedDown = true;
						await Until(() => Servers(form).Contains(Old));
						form.Close();
					});
				}
			});
		}

		[Fact]
		public void ThisServersOnly_ListsThemAndHidesTheSearch()
		{
			Run(async () =>
			{
				SqlLogin(true, "mekm");
				// This constructor takes a semicolon-separated server list, and the test expects
				// the servers in exactly the given order.
				using (frmOpenDB form = new frmOpenDB(Express + ";" + Old, true, "mekm", "geheim"))
				{
					await ShowDialog(form, async () =>
					{
						await Until(() => Databases(form).Contains("Lager"));
						Assert.Equal(new[] { Express, Old }, Servers(form));
						Assert.False(Get<Button>(form, "btnSearchServer").Visible);
						form.Close();
					});
				}
			});
		}

		/// <summary>
		/// With IP mode and a null text, the field gets BrowseAddress. Manual mode with "localhost"
		/// also leads to a select list of two instances. Manual mode with Old as the name needs no
		/// select dialog and takes that server directly.
		/// </summary>
		[Theory]
		[InlineData("rbIP", "txtIPAddress", null, Old)]
		[InlineData("rbManual", "txtServerName", "localhost", Old)]
		[InlineData("rbManual", "txtServerName", Old, null)]
		public void SearchDialog_FindsAndSelectsAServer(string mode, string field, string text, string choice)
		{
			Run(async () =>
			{
				SqlLogin(true, "sa");
				using (frmOpenDB form = OpenDB(frmOpenDB.DbAdminTypes.Open, "", "", "sa", "alt", Express))
				{
					await ShowDialog(form, async () =>
					{
						// A direct PerformClick would not return until the modal search dialog
						// closed, so WaitFor would never get to run.
						BeginClick(form, "btnSearchServer");
						frmOpenDbSearchServer search = await WaitFor<frmOpenDbSearchServer>();
						Get<RadioButton>(search, mode).Checked = true;
						Get<TextBox>(search, field).Text = text ?? BrowseAddress.ToString();
						Click(search, "btnOK");
						if (choice != null)
						{
							frmOpenDbSearchSelect select = await WaitFor<frmOpenDbSearchSelect>();
							ListBox found = Get<ListBox>(select, "lstServers");
							// Both instances must be listed before the choice is set, or
							// SelectedItem would find no matching entry.
							await Until(() => found.Items.Count == 2);
							found.SelectedItem = choice;
							Click(select, "btnOK");
						}
						// The test ends only when Old is the selected server and its Altbestand
						// database has been listed.
						await Until(() => form.SelectedServer == Old && Databases(form).Contains("Altbestand"));
						form.Close();
					});
				}
			});
		}

		[Fact]
		public void BrowserReply_GivesHostAndInstanceOfEachRecord()
		{
			// The reply is one leading byte, then the text length as a low byte and a high byte,
			// then the text. In the text ";;" ends a record. The trailing "IsClustered;No;;" chunk
			// has no ServerName or InstanceName, so it must add nothing and only two entries are
			// expected.
			byte[] text = Encoding.ASCII.GetBytes("ServerName;PC1;InstanceName;SQLEXPRESS;IsClustered;No;Version;12.0.2000.8;tcp;1433;;ServerName;PC2;InstanceName;MSSQLSERVER;tcp;1433;;IsClustered;No;;");
			byte[] reply = new byte[] { 0x05, (byte)text.Length, (byte)(text.Length >> 8) }.Concat(text).ToArray();
			Assert.Equal(new[] { @"PC1\SQLEXPRESS", @"PC2\MSSQLSERVER" }, MekmSqlBrowserClient.ReadInstances(reply));
			// With only the leading byte changed to 0x04, the same text must give an empty result.
			reply[0] = 0x04;
			Assert.Empty(MekmSqlBrowserClient.ReadInstances(reply));
		}

		[Theory]
		[InlineData("Umbenennen", "Umbenannt")]
		[InlineData("Loeschen", null)]
		public void Admin_RenamesOrDeletesADatabase(string name, string newName)
		{
			Run(async () =>
			{
				SqlLogin(true, "mekm");
				using (frmOpenDB form = OpenDB(frmOpenDB.DbAdminTypes.Admin, Express))
				{
					await ShowDialog(form, async () =>
					{
						await SelectDatabase(form, name);
						Form dialog;
						if (newName != null)
						{
							BeginClick(form, "btnRename");
							dialog = await WaitFor<frmOpenDBRename>();
							Get<TextBox>(dialog, "txtNewName").Text = newName;
						}
						else
						{
							BeginClick(form, "btnDelete");
							dialog = await WaitFor<frmOpenDBDelete>();
						}
						Click(dialog, "btnOK");
						// The old name disappearing while Lager is still listed shows the grid has
						// been reloaded after the dialog's OK.
						await Until(() => !Databases(form).Contains(name) && Databases(form).Contains("Lager"));
						// The new name must be present only in the rename case; on delete, newName
						// is null and must not be found.
						Assert.Equal(newName != null, Databases(form).Contains(newName));
						form.Close();
					});
				}
			});
		}

		[Fact]
		public void Rename_ToANameInUse_ShowsTheErrorAndStaysOpen()
		{
			Run(async () =>
			{
				SqlLogin(true, "mekm");
				using (frmOpenDB form = OpenDB(frmOpenDB.DbAdminTypes.Admin, Express))
				{
					await ShowDialog(form, async () =>
					{
						await SelectDatabase(form, "Lager");
						BeginClick(form, "btnRename");
						frmOpenDBRename rename = await WaitFor<frmOpenDBRename>();
						Get<TextBox>(rename, "txtNewName").Text = "Verkauf";
						// OK opens the modal error box here, so the click is queued rather than
						// performed directly.
						BeginClick(rename, "btnOK");
						frmErrorBox box = await WaitFor<frmErrorBox>();
						Assert.Contains("already exists", Get<Label>(box, "lblMessage").Text);
						box.Close();
						// The rename dialog has to stay visible after the error box closes, so the
						// user can enter another name.
						await Until(() => !box.Visible);
						Assert.True(rename.Visible);
						rename.Close();
						form.Close();
					});
					// After both dialogs close, Lager must still be listed under its old name.
					Assert.Contains("Lager", Databases(form));
				}
			});
		}

		[Theory]
		[InlineData("en-US", "Create SQL database", "Cancel")]
		[InlineData("de-DE", "SQL Datenbank erstellen", "Abbrechen")]
		public void Texts_InTheUsersLanguage(string culture, string title, string cancel)
		{
			// Run sets the UI culture before the form is built. The captions are checked right
			// after construction, without showing the form.
			Run(culture, async () =>
			{
				using (frmOpenDB form = OpenDB(frmOpenDB.DbAdminTypes.Create, Express))
				{
					Assert.Equal(title, form.Text);
					Assert.Equal(cancel, Get<Button>(form, "btnCancel").Text);
				}
			});
		}

		[Fact]
		public void WindowSize_IsKeptBetweenRuns()
		{
			Run(async () =>
			{
				SqlLogin(true, "mekm");
				using (frmOpenDB form = OpenDB(frmOpenDB.DbAdminTypes.Open, Express))
				{
					await ShowDialog(form, async () =>
					{
						form.Size = new Size(640, 600);
						form.Close();
					});
				}
				// The second form is never shown, so the size it starts with must come from what
				// the first form stored when it closed.
				using (frmOpenDB form = OpenDB(frmOpenDB.DbAdminTypes.Open, Express))
				{
					Assert.Equal(new Size(640, 600), form.Size);
				}
			});
		}

		[Fact]
		public void EnterInTheList_OpensTheDatabase()
		{
			Run(async () =>
			{
				SqlLogin(true, "mekm");
				// "Lager" goes in as the third OpenDB argument, newDbName, and the test expects
				// that row to be selected once the grid loads.
				using (frmOpenDB form = OpenDB(frmOpenDB.DbAdminTypes.Open, Express, "Lager"))
				{
					DialogResult result = await ShowDialog(form, async () =>
					{
						await Until(() => Get<DataGridView>(form, "dgvDB").SelectedRows.Count > 0);
						Assert.Equal("Lager", form.SelectedDB);
						// Enter on the grid must close the dialog with OK and leave Lager as
						// SelectedDB.
						PressKey(Get<DataGridView>(form, "dgvDB"), Keys.Enter);
						await Until(() => !form.Visible);
					});
					Assert.Equal(DialogResult.OK, result);
					Assert.Equal("Lager", form.SelectedDB);
				}
			});
		}
	}
}

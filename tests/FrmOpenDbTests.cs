/*
 * Runs frmOpenDB through its Open, Create and SaveAs modes and its login paths. Each test stores a
 * SQL login with SqlLogin, builds the form with OpenDB for a server and a starting name, and acts
 * on the shown dialog from the callback given to ShowDialog. Inside that callback the tests await
 * Until before asserting, then click OK or close the form; some check DialogResult or properties
 * such as SelectedServer after ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MEKM3;
using MEKM3.Remote.Client;
using MekmGlobals;
using Xunit;
using static MekmOpenDb.Tests.Ui;

namespace MekmOpenDb.Tests
{
	public class FrmOpenDbTests
	{
		[Fact]
		public void Open_ListsMekmDatabasesAndReturnsTheChoice()
		{
			Run(async () =>
			{
				SqlLogin(true, "mekm");
				using (frmOpenDB form = OpenDB(frmOpenDB.DbAdminTypes.Open, Express, "verkauf"))
				{
					DialogResult result = await ShowDialog(form, async () =>
					{
						// Both conditions are awaited together, so the checks below never see a
						// list without its version label or the reverse.
						await Until(() => Databases(form).Length > 0 && Get<Label>(form, "lblSqlServerVersionName").Text == "SQL Server 2014 EXPRESS");
						string[] names = Databases(form);
						// Comparing the list with its own culture-sorted copy checks that the form
						// shows the names in current-culture order.
						Assert.Equal(names.OrderBy(n => n, StringComparer.CurrentCulture), names);
						Assert.Contains("Lager", names);
						Assert.DoesNotContain("Fremd", names);
						Assert.DoesNotContain("master", names);
						// The form was given verkauf but selects Verkauf, so the preselection
						// ignores case and takes the list's spelling.
						Assert.Equal("Verkauf", form.SelectedDB);
						Click(form, "btnOK");
					});
					Assert.Equal(DialogResult.OK, result);
					Assert.Equal("localhost", form.SelectedHost);
					Assert.Equal(Express, form.SelectedServer);
					Assert.Equal(Express, form.LastDbServer);
					Assert.False(form.ForceBackup);
				}
			});
		}

		/// <summary>
		/// Lager exists on the server, so its proposal gets .1. Extensions such as .lt and
		/// .sql12.0.mekmdb are dropped, an empty name falls back to Datenbank, and a leading
		/// 2019-05-01_10-20-30_ moves behind the name without its seconds.
		/// </summary>
		[Theory]
		[InlineData("Lager.mekmdb", "Lager.1")]
		[InlineData("Kunden.lt", "Kunden")]
		[InlineData("Kunden.sql12.0.mekmdb", "Kunden")]
		[InlineData("2019-05-01_10-20-30_Archiv.sql2014.mekmdb", "Archiv_2019-05-01_10-20")]
		[InlineData("", "Datenbank")]
		public void Create_ProposesNameFromNewDbName(string newDbName, string proposal)
		{
			Run(async () =>
			{
				SqlLogin(true, "mekm");
				using (frmOpenDB form = OpenDB(frmOpenDB.DbAdminTypes.Create, Express, newDbName))
				{
					await ShowDialog(form, async () =>
					{
						await Until(() => Get<Button>(form, "btnOK").Enabled);
						Assert.Equal(proposal, form.txtNewDatabase.Text);
						form.Close();
					});
				}
			});
		}

		[Fact]
		public void Create_AllowsOnlyANewName()
		{
			Run(async () =>
			{
				SqlLogin(true, "mekm");
				using (frmOpenDB form = OpenDB(frmOpenDB.DbAdminTypes.Create, Express, "Neu"))
				{
					DialogResult result = await ShowDialog(form, async () =>
					{
						await Until(() => Get<Button>(form, "btnOK").Enabled);
						// lager differs from the existing Lager only in case, yet OK turns off, so
						// the name check ignores case.
						form.txtNewDatabase.Text = "lager";
						Assert.False(Get<Button>(form, "btnOK").Enabled);
						form.txtNewDatabase.Text = "Neu";
						Click(form, "btnOK");
					});
					Assert.Equal(DialogResult.OK, result);
					Assert.Equal("Neu", form.txtNewDatabase.Text);
				}
			});
		}

		[Fact]
		public void SaveAs_RemovesTheTimestamp()
		{
			Run(async () =>
			{
				SqlLogin(true, "mekm");
				using (frmOpenDB form = OpenDB(frmOpenDB.DbAdminTypes.SaveAs, Express, "2019-05-01_10-20-30_Archiv.mekmdb"))
				{
					DialogResult result = await ShowDialog(form, async () =>
					{
						await Until(() => Get<Button>(form, "btnOK").Enabled);
						// Ticking the box rewrites the field at once, taking
						// 2019-05-01_10-20-30_Archiv down to Archiv.
						Get<CheckBox>(form, "chkRemoveTimeStamp").Checked = true;
						Assert.Equal("Archiv", form.txtNewDatabase.Text);
						Click(form, "btnOK");
					});
					Assert.Equal(DialogResult.OK, result);
					Assert.True(form.StripTimestamp);
				}
			});
		}

		[Fact]
		public void OldServer_RedOkAndCreateRefused()
		{
			Run(async () =>
			{
				SqlLogin(true, "sa");
				using (frmOpenDB form = OpenDB(frmOpenDB.DbAdminTypes.Create, Old, "Neu", "sa", "alt"))
				{
					await ShowDialog(form, async () =>
					{
						// Against the old server OK stays usable but red, and clicking it is
						// refused with a message instead of closing the dialog.
						await Until(() => Get<Button>(form, "btnOK").Enabled && Get<Button>(form, "btnOK").ForeColor == Color.Red);
						Assert.Equal("SQL Server 2005", Get<Label>(form, "lblSqlServerVersionName").Text);
						// BeginClick instead of Click, so the test can go on to WaitFor the error
						// box that the click opens.
						BeginClick(form, "btnOK");
						frmErrorBox box = await WaitFor<frmErrorBox>();
						Assert.Contains("SQL Server 2005", Get<Label>(box, "lblMessage").Text);
						box.Close();
						await Until(() => !box.Visible);
						Assert.True(form.Visible);
						form.Close();
					});
					Assert.Equal(DialogResult.Cancel, form.DialogResult);
				}
			});
		}

		[Fact]
		public void StoredSqlLogin_AsksForThePassword()
		{
			Run(async () =>
			{
				SqlLogin(true, "mekm");
				// A null user and password make the form ask for them, and the prompt comes
				// prefilled with the stored user mekm.
				using (frmOpenDB form = OpenDB(frmOpenDB.DbAdminTypes.Open, Express, "", null, null))
				{
					await ShowDialog(form, async () =>
					{
						frmSqlAuthentification login = await WaitFor<frmSqlAuthentification>();
						Assert.Equal("mekm", Get<TextBox>(login, "txtUserName").Text);
						Get<TextBox>(login, "txtPassword").Text = "geheim";
						Click(login, "btnOK");
						await Until(() => Databases(form).Contains("Lager"));
						form.Close();
					});
				}
			});
		}

		/// <summary>
		/// A wrong password shows the server's login error and keeps SQL authentication. Cancelling
		/// the prompt, or a form that does not allow SQL logins, ends with a Kerberos message and
		/// SQL authentication switched off.
		/// </summary>
		[Theory]
		[InlineData(true, "falsch", "Login failed for user 'mekm'.", true)]
		[InlineData(true, null, "Kerberos", false)]
		[InlineData(false, "geheim", "Kerberos", false)]
		public void RefusedLogin_ShowsTheErrorPanel(bool allowSqlAuth, string password, string message, bool staysSqlAuthentification)
		{
			Run(async () =>
			{
				SqlLogin(true, "mekm");
				using (frmOpenDB form = OpenDB(frmOpenDB.DbAdminTypes.Open, Express, "", null, null, "", allowSqlAuth))
				{
					await ShowDialog(form, async () =>
					{
						if (allowSqlAuth)
						{
							frmSqlAuthentification login = await WaitFor<frmSqlAuthentification>();
							Get<TextBox>(login, "txtPassword").Text = password ?? "";
							Click(login, password == null ? "btnCancel" : "btnOK");
						}
						await Until(() => Get<Panel>(form, "panelError").Visible);
						Assert.Contains(message, Get<Label>(form, "lblExceptionMessage").Text);
						// The extra wait shows that no late answer fills the version label after
						// the error.
						await Task.Delay(300);
						Assert.Equal("", Get<Label>(form, "lblSqlServerVersionName").Text);
						form.Close();
					});
					Assert.Equal(staysSqlAuthentification, MekmSqlSettings.SqlSettings.IsSqlAuthentification);
				}
			});
		}

		[Fact]
		public void UnreachableServer_ShowsTheErrorPanel()
		{
			Run(async () =>
			{
				SqlLogin(true, "mekm");
				// Port 1 on localhost, where the test expects no server to listen.
				using (frmOpenDB form = OpenDB(frmOpenDB.DbAdminTypes.Open, "", "", "mekm", "geheim", "localhost,1"))
				{
					await ShowDialog(form, async () =>
					{
						await Until(() => Get<Panel>(form, "panelError").Visible);
						Assert.NotEqual("", Get<Label>(form, "lblExceptionMessage").Text);
						Assert.Empty(Databases(form));
						form.Close();
					});
				}
			});
		}
	}
}

/*
 * Shows the current name for editing and renames the database on OK. Success closes with OK, while
 * an error shows frmErrorBox and keeps the dialog open.
 */
using System;
using System.Windows.Forms;
using MekmGlobals;
using MekmTranslator;

namespace MEKM3
{
	/// <summary>
	/// Renames the database "mekm" + name on the server; a server error keeps the dialog open.
	/// </summary>
	public partial class frmOpenDBRename : TransForm
	{
		private string server;
		private string databaseName;

		public frmOpenDBRename(string server, string databaseName)
		{
			InitializeComponent();
			Translate();
			this.server = server;
			this.databaseName = databaseName;
			lblRename.Text = string.Format(Translate("RenameTo", "Datenbank \"{0}\" umbenennen in:"), databaseName);
			txtNewName.Text = databaseName;
		}

		private void txtNewName_TextChanged(object sender, EventArgs e)
		{
			// Compares trimmed text, so "Lager " for database Lager keeps OK disabled, as does
			// blank text.
			btnOK.Enabled = txtNewName.Text.Trim() != "" && txtNewName.Text.Trim() != databaseName;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				// Both names get the "mekm" prefix: Alt to Neu runs ALTER DATABASE [mekmAlt]
				// MODIFY NAME = [mekmNeu].
				SqlEx.ExecuteNonQuery(server, "ALTER DATABASE " + SqlEx.QuoteName("mekm" + databaseName) + " MODIFY NAME = " + SqlEx.QuoteName("mekm" + txtNewName.Text.Trim()));
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				frmErrorBox.ShowDialog(this, ErrorNums.FirmwareUpdaterConnection, Text, ex);
			}
		}
	}
}

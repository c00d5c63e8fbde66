/*
 * Holds the given server and name and drops that database on OK. Success closes the dialog with
 * OK, while an error shows frmErrorBox and leaves it open.
 */
using System;
using System.Windows.Forms;
using MekmGlobals;
using MekmTranslator;

namespace MEKM3
{
	/// <summary>
	/// Asks to confirm, then drops the database "mekm" + name on the server.
	/// </summary>
	public partial class frmOpenDBDelete : TransForm
	{
		private string server;
		private string databaseName;

		public frmOpenDBDelete(string server, string databaseName)
		{
			InitializeComponent();
			Translate();
			this.server = server;
			this.databaseName = databaseName;
			lblQuestion.Text = string.Format(Translate("DeleteQuestion", "Soll die Datenbank \"{0}\" auf {1} wirklich gelöscht werden?"), databaseName, server);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				// The name gets the "mekm" prefix and bracket quoting, e.g. Test gives DROP
				// DATABASE [mekmTest].
				SqlEx.ExecuteNonQuery(server, "DROP DATABASE " + SqlEx.QuoteName("mekm" + databaseName));
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				frmErrorBox.ShowDialog(this, ErrorNums.FirmwareUpdaterConnection, Text, ex);
			}
		}
	}
}

using System;
using MekmTranslator;

namespace MekmGlobals
{
	/// <summary>
	/// Asks for a SQL login; OK writes user name and password into MekmSqlSettings.SqlSettings,
	/// Cancel changes nothing.
	/// </summary>
	public partial class frmSqlAuthentification : TransForm
	{
		public frmSqlAuthentification()
		{
			InitializeComponent();
			Translate();
			txtUserName.Text = MekmSqlSettings.SqlSettings.SqlUserName;
			if (txtUserName.Text != "")
			{
				ActiveControl = txtPassword;
			}
		}

		private void txtUserName_TextChanged(object sender, EventArgs e)
		{
			btnOK.Enabled = txtUserName.Text.Trim() != "";
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			MekmSqlSettings.SqlSettings.SqlUserName = txtUserName.Text.Trim();
			MekmSqlSettings.SqlSettings.SqlPassword = txtPassword.Text;
		}
	}
}

using System;
using MekmTranslator;

namespace MEKM3
{
	/// <summary>
	/// Chooses how frmOpenDB searches for servers: automatically, by IP address, or by a typed
	/// server name with or without "\instance".
	/// </summary>
	public partial class frmOpenDbSearchServer : TransForm
	{
		public enum SearchModes
		{
			Auto = 0,
			HostName,
			IP,
			Manual
		}

		public frmOpenDbSearchServer()
		{
			InitializeComponent();
			Translate();
		}

		public SearchModes SeachMode
		{
			get
			{
				if (rbIP.Checked)
				{
					return SearchModes.IP;
				}
				if (rbManual.Checked)
				{
					return SearchModes.Manual;
				}
				return SearchModes.Auto;
			}
		}

		public string IPAddress
		{
			get { return txtIPAddress.Text.Trim(); }
		}

		public string ServerName
		{
			get { return txtServerName.Text.Trim(); }
		}

		/// <summary>
		/// OK needs the field that the chosen mode uses.
		/// </summary>
		private void SearchMode_Changed(object sender, EventArgs e)
		{
			txtIPAddress.Enabled = rbIP.Checked;
			txtServerName.Enabled = rbManual.Checked;
			btnOK.Enabled = rbAuto.Checked || (rbIP.Checked && IPAddress != "") || (rbManual.Checked && ServerName != "");
		}
	}
}

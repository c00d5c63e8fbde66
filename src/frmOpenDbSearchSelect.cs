using System;
using MekmTranslator;

namespace MEKM3
{
	/// <summary>
	/// Lists the servers that a search reports while it is open; OK needs a choice.
	/// </summary>
	public partial class frmOpenDbSearchSelect : TransForm
	{
		public frmOpenDbSearchSelect()
		{
			InitializeComponent();
			Translate();
		}

		public void AddServer(string server)
		{
			if (!lstServers.Items.Contains(server))
			{
				lstServers.Items.Add(server);
			}
		}

		public string SelectedServer
		{
			get { return (string)lstServers.SelectedItem; }
		}

		private void lstServers_SelectedIndexChanged(object sender, EventArgs e)
		{
			btnOK.Enabled = lstServers.SelectedIndex != -1;
		}

		private void lstServers_DoubleClick(object sender, EventArgs e)
		{
			if (btnOK.Enabled)
			{
				btnOK.PerformClick();
			}
		}
	}
}

using System.Windows.Forms;

namespace MEKM3
{
	/// <summary>
	/// A DataGridView on which Enter works the form's AcceptButton instead of moving a row down.
	/// </summary>
	public class DataGridViewEnter : DataGridView
	{
		protected override bool ProcessDialogKey(Keys keyData)
		{
			return PressAcceptButton(keyData) || base.ProcessDialogKey(keyData);
		}

		protected override bool ProcessDataGridViewKey(KeyEventArgs e)
		{
			return PressAcceptButton(e.KeyData) || base.ProcessDataGridViewKey(e);
		}

		private bool PressAcceptButton(Keys keyData)
		{
			Form form = FindForm();
			if (keyData == Keys.Enter && form != null && form.AcceptButton != null)
			{
				form.AcceptButton.PerformClick();
				return true;
			}
			return false;
		}
	}
}

/*
 * Builds and shows a modal error box. The two shorter ShowDialog overloads pass on to the
 * five-argument one, which creates, shows and disposes the form.
 */
using System;
using System.Windows.Forms;
using MekmTranslator;

namespace MekmGlobals
{
	/// <summary>
	/// A modal box with the caption, the error number, the message and, where an exception is
	/// handed in, its details.
	/// </summary>
	public partial class frmErrorBox : TransForm
	{
		public frmErrorBox(ErrorNums errorNum, string caption, string message, Exception exception)
		{
			InitializeComponent();
			Translate();
			// Set after Translate so that the caller's caption replaces the form's translated
			// title.
			Text = caption;
			// The number is shown as its integer, e.g. OldSqlServer gives "Fehlernummer: 3".
			lblErrorNum.Text = string.Format(Translate("ErrorNum", "Fehlernummer: {0}"), (int)errorNum);
			lblMessage.Text = message;
			if (exception != null)
			{
				txtDetails.Text = exception.ToString();
			}
			else
			{
				txtDetails.Visible = false;
				// Without details, the form shrinks by the box's height (120 at design size), and
				// the bottom-anchored OK button moves up with it.
				Height -= txtDetails.Height;
			}
		}

		public static DialogResult ShowDialog(IWin32Window owner, ErrorNums errorNum, string caption, string message)
		{
			return ShowDialog(owner, errorNum, caption, message, null);
		}

		public static DialogResult ShowDialog(IWin32Window owner, ErrorNums errorNum, string caption, Exception exception)
		{
			return ShowDialog(owner, errorNum, caption, exception.Message, exception);
		}

		public static DialogResult ShowDialog(IWin32Window owner, ErrorNums errorNum, string caption, string message, Exception exception)
		{
			using (frmErrorBox frmErrorBox = new frmErrorBox(errorNum, caption, message, exception))
			{
				return frmErrorBox.ShowDialog(owner);
			}
		}
	}
}

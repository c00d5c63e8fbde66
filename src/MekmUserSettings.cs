using System.Drawing;
using System.Windows.Forms;

namespace MekmGlobals
{
	/// <summary>
	/// Keeps each form's place and size by the form's name between runs.
	/// </summary>
	public class MekmUserSettings
	{
		public static readonly MekmUserSettings UserSettings = new MekmUserSettings();

		private SettingsFile file = new SettingsFile("UserSettings.txt");

		public void SaveWindowPosition(Form form)
		{
			file.Set(form.Name, string.Join(",", form.Left, form.Top, form.Width, form.Height));
		}

		public void RestoreWindowSize(Form form)
		{
			string[] bounds = file.Get(form.Name, "").Split(',');
			if (bounds.Length == 4)
			{
				form.Size = new Size(int.Parse(bounds[2]), int.Parse(bounds[3]));
			}
		}
	}
}

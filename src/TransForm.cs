using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using MekmGlobals;

namespace MekmTranslator
{
	/// <summary>
	/// A form whose German texts are the defaults; the table of the user's UI language
	/// (Translations\xx.txt beside the library, lines of key=text) replaces them. Keys are the
	/// form's name, then a dot and a control's name or the key that the code hands in.
	/// </summary>
	public class TransForm : Form
	{
		/// <summary>
		/// Sets the form's own text and the texts of all its controls from the table.
		/// </summary>
		public void Translate()
		{
			Text = Translator.Get(Name, Text);
			Translate(Controls);
		}

		private void Translate(Control.ControlCollection controls)
		{
			foreach (Control control in controls)
			{
				if (control.Text != "")
				{
					control.Text = Translator.Get(Name + "." + control.Name, control.Text);
				}
				Translate(control.Controls);
			}
		}

		public string Translate(string key, string text)
		{
			return Translator.Get(Name + "." + key, text);
		}
	}

	public static class CommonTranslations
	{
		public static string Free
		{
			get { return Translator.Get("Common.Free", "{0} frei"); }
		}
	}

	internal static class Translator
	{
		private static Dictionary<string, Dictionary<string, string>> tables = new Dictionary<string, Dictionary<string, string>>();

		public static string Get(string key, string text)
		{
			string translated;
			return Table(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName).TryGetValue(key, out translated) ? translated : text;
		}

		private static Dictionary<string, string> Table(string language)
		{
			lock (tables)
			{
				Dictionary<string, string> table;
				if (!tables.TryGetValue(language, out table))
				{
					table = SettingsFile.Read(Path.Combine(Path.GetDirectoryName(new Uri(typeof(Translator).Assembly.CodeBase).LocalPath), "Translations", language + ".txt"));
					tables[language] = table;
				}
				return table;
			}
		}
	}
}

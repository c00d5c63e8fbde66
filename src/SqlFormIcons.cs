using System.Drawing;
using System.Windows.Forms;

namespace MekmGlobals
{
	/// <summary>
	/// The icons of the SQL forms; both are blank placeholders embedded in the library.
	/// </summary>
	public static class SqlFormIcons
	{
		public static readonly Icon DB = LoadIcon();
		public static readonly Icon DbServer = LoadIcon();

		/// <summary>
		/// The height of the list icons: 16 at 96 dpi.
		/// </summary>
		public static readonly int IconHeight = ScaledIconHeight();

		private static int ScaledIconHeight()
		{
			using (Graphics g = Graphics.FromHwnd(System.IntPtr.Zero))
			{
				return (int)(16 * g.DpiY / 96);
			}
		}

		private static Icon LoadIcon()
		{
			return new Icon(typeof(SqlFormIcons).Assembly.GetManifestResourceStream("MekmGlobals.Blank.ico"));
		}
	}
}

/*
 * Provides the shared harness for the form tests. On first use it points XDG_CONFIG_HOME at a new
 * temp folder, starts a StandInServer from instances.txt, and starts one background STA thread
 * running a message loop. Run posts each test to that thread and blocks the calling thread until
 * the test ends. Inside a test, ShowDialog, Until and WaitFor script modal forms by polling from
 * posted continuations while the dialog's own message loop runs. Since the statics and the UI
 * thread are shared, the assembly attribute makes the tests run one after another.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MEKM3;
using MEKM3.Remote.Client;
using MekmGlobals;
using SqlServerStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MekmOpenDb.Tests
{
	/// <summary>
	/// Runs each test on a UI thread of its own against the SQL Server stand-in, with the user's
	/// settings in a fresh folder.
	/// </summary>
	internal static class Ui
	{
		public const string Express = @"localhost\SQLEXPRESS";
		public const string Old = @"localhost\ALT2005";
		/// <summary>
		/// These fields are set by the first Run only and live until the AppDomain unloads.
		/// </summary>
		private static StandInServer server;
		private static SynchronizationContext uiThread;

		public static IPAddress BrowseAddress
		{
			// The setting is read on every call, and a missing setting makes IPAddress.Parse
			// throw.
			get { return IPAddress.Parse(ConfigurationManager.AppSettings["SqlBrowseAddress"]); }
		}

		/// <summary>
		/// Mono's Windows Forms serve one UI thread, so every test runs on the same one.
		/// </summary>
		public static void Run(string culture, Func<Task> test)
		{
			if (server == null)
			{
				// A GUID-named folder under the temp path is new for each test process.
				Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "mekm-tests-" + Guid.NewGuid()));
				server = StandInServer.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "instances.txt"));
				ManualResetEventSlim started = new ManualResetEventSlim();
				Thread thread = new Thread(() =>
				{
					uiThread = new WindowsFormsSynchronizationContext();
					SynchronizationContext.SetSynchronizationContext(uiThread);
					// Signalling only after uiThread is assigned ensures the Post below never sees
					// null.
					started.Set();
					// Run with no form keeps the loop alive until ExitThread is called on this
					// thread.
					Application.Run();
				});
				// As a background thread it does not keep the process alive.
				thread.IsBackground = true;
				thread.SetApartmentState(ApartmentState.STA);
				thread.Start();
				started.Wait();
				AppDomain.CurrentDomain.DomainUnload += (s, e) =>
				{
					// Send runs ExitThread on the UI thread itself, and the server is disposed
					// only after that returns.
					uiThread.Send(_ => Application.ExitThread(), null);
					server.Dispose();
				};
			}
			Exception error = null;
			ManualResetEventSlim done = new ManualResetEventSlim();
			// Any exception from the async test is caught inside the posted lambda. done is always
			// set, so the waiting thread can rethrow the exception.
			uiThread.Post(async s =>
			{
				try
				{
					// The culture is set on the UI thread before the test, so forms built in the
					// test pick it up.
					Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
					await test();
				}
				catch (Exception ex)
				{
					error = ex;
				}
				done.Set();
			}, null);
			if (!done.Wait(TimeSpan.FromMinutes(1)))
			{
				throw new TimeoutException("The test did not end within a minute.");
			}
			if (error != null)
			{
				// Capture keeps the original stack trace when the exception is rethrown on the
				// xunit thread.
				ExceptionDispatchInfo.Capture(error).Throw();
			}
		}

		public static void Run(Func<Task> test)
		{
			Run("de-DE", test);
		}

		/// <summary>
		/// Shows the form modally and drives it with the script; a failing script closes it.
		/// </summary>
		public static async Task<DialogResult> ShowDialog(Form form, Func<Task> script)
		{
			Exception error = null;
			// The script is posted before ShowDialog blocks, so it runs from the modal loop. If it
			// fails, every open form is closed, newest first, so that nested dialogs unwind and
			// ShowDialog returns.
			SynchronizationContext.Current.Post(async s =>
			{
				try
				{
					await Until(() => form.Visible);
					await script();
				}
				catch (Exception ex)
				{
					error = ex;
					foreach (Form open in Application.OpenForms.Cast<Form>().Reverse().ToList())
					{
						open.Close();
					}
				}
			}, null);
			DialogResult result = form.ShowDialog();
			if (error != null)
			{
				ExceptionDispatchInfo.Capture(error).Throw();
			}
			return result;
		}

		public static async Task Until(Func<bool> condition)
		{
			// Polling runs every 50 ms for at most 20 seconds. Each Task.Delay continuation
			// resumes on the UI context, so the condition can read controls.
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!condition())
			{
				if (DateTime.Now > end)
				{
					throw new TimeoutException();
				}
				await Task.Delay(50);
			}
		}

		public static async Task<T> WaitFor<T>() where T : Form
		{
			T form = null;
			// Only a visible form counts, so hidden or closed instances of the same type are
			// skipped.
			await Until(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null);
			return form;
		}

		public static T Get<T>(Control parent, string name) where T : Control
		{
			// Find searches all descendants. When no control has that name, the [0] index throws.
			return (T)parent.Controls.Find(name, true)[0];
		}

		public static void Click(Control parent, string button)
		{
			Get<Button>(parent, button).PerformClick();
		}

		/// <summary>
		/// Clicks later, for a button that opens a modal dialog.
		/// </summary>
		public static void BeginClick(Control parent, string button)
		{
			parent.BeginInvoke(new Action(() => Click(parent, button)));
		}

		/// <summary>
		/// A key press as the message loop hands it on; the window under Xvfb has no keyboard
		/// focus, so SendKeys reaches no control.
		/// </summary>
		public static void PressKey(Control control, Keys key)
		{
			// The key goes in as the message's wParam. PreProcessMessage gets the first chance to
			// handle it, and the protected WndProc is reached by reflection only if the key was
			// not consumed.
			Message message = Message.Create(control.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
			if (!control.PreProcessMessage(ref message))
			{
				typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { message });
			}
		}

		public static void SqlLogin(bool useSqlAuthentification, string user)
		{
			// These are shared static settings, so each test sets them before it builds a form.
			MekmSqlSettings.SqlSettings.UseSqlAuthentification = useSqlAuthentification;
			MekmSqlSettings.SqlSettings.SqlUserName = user;
			MekmSqlSettings.SqlSettings.SqlPassword = "";
		}

		public static frmOpenDB OpenDB(frmOpenDB.DbAdminTypes type, string auto, string newDbName = "", string user = "mekm", string password = "geheim", string last = "", bool allowSqlAuth = true)
		{
			// The browser client is pointed at BrowseAddress, so server searches go to the address
			// from the app settings.
			return new frmOpenDB(false, allowSqlAuth, user, password, last, auto, type, new MekmSqlBrowserClient(BrowseAddress), newDbName);
		}

		public static string[] Databases(frmOpenDB form)
		{
			// The database name is read from grid column 1.
			return Get<DataGridView>(form, "dgvDB").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();
		}

		public static async Task SelectDatabase(frmOpenDB form, string name)
		{
			await Until(() => Databases(form).Contains(name));
			// The first row with a matching name is selected, after waiting until that name is
			// listed.
			Get<DataGridView>(form, "dgvDB").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == name).Selected = true;
		}

		public static string[] Servers(frmOpenDB form)
		{
			ComboBox servers = Get<ComboBox>(form, "iCmbServers");
			return servers.Items.Cast<object>().Select(i => i.ToString()).ToArray();
		}
	}
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Giraffe.Tests
{
	/// <summary>
	/// Drives the program's own forms from a test: calls private handlers, reads and writes private
	/// fields, and answers the modal dialogs that a handler opens, one queued action per dialog.
	/// </summary>
	public static class Driver
	{
		private static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
		private static readonly HashSet<Form> seen = new HashSet<Form>();
		private static Timer timer;
		/// <summary>Captions of the dialogs answered so far.</summary>
		public static readonly List<string> Captions = new List<string>();

		/// <summary>Queues what to do with the next modal dialog that opens.</summary>
		public static void Answer(Action<Form> act)
		{
			if (timer == null)
			{
				timer = new Timer();
				timer.Interval = 50;
				timer.Tick += delegate { Tick(); };
				timer.Start();
			}
			answers.Enqueue(act);
		}

		private static void Tick()
		{
			if (answers.Count == 0)
				return;
			foreach (Form f in Application.OpenForms)
			{
				if (f.Modal && f.Visible && !seen.Contains(f))
				{
					seen.Add(f);
					// A file dialog shows the same form again next time.
					f.FormClosed += delegate { seen.Remove(f); };
					// A dialog finalized after its owner is gone fails inside Mono's Form.Dispose.
					GC.SuppressFinalize(f);
					Captions.Add(f.Text);
					Action<Form> act = answers.Dequeue();
					// Run after this tick returns, so that a dialog the action opens gets ticks too.
					f.BeginInvoke((MethodInvoker)delegate { act(f); });
					return;
				}
			}
		}

		/// <summary>Closes a dialog with the given result (a message box is closed with OK).</summary>
		public static void Close(Form f, DialogResult r)
		{
			f.DialogResult = r;
			f.Close();
		}

		public static object Call(object target, string method, params object[] args)
		{
			MethodInfo m = null;
			for (Type t = target.GetType(); m == null; t = t.BaseType)
				m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		/// <summary>Calls a menu handler with no event data.</summary>
		public static void Click(object target, string handler)
		{
			Call(target, handler, null, EventArgs.Empty);
		}

		public static T Get<T>(object target, string field)
		{
			return (T)Field(target.GetType(), field).GetValue(target);
		}

		public static void Set(object target, string field, object value)
		{
			Field(target.GetType(), field).SetValue(target, value);
		}

		private static FieldInfo Field(Type t, string field)
		{
			for (; t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
				if (f != null)
					return f;
			}
			throw new MissingFieldException(field);
		}

		/// <summary>
		/// A new main window, its splash screen (which its thread hands to this one) closed.
		/// </summary>
		public static Giraffe NewGiraffe()
		{
			Giraffe g = new Giraffe();
			foreach (SplashScreen s in Splashes(g))
				s.Close();
			// Dispose aborts arThread, which only Giraffe_Load starts: a window that was never
			// shown is left to the end of the run, not finalized.
			GC.SuppressFinalize(g);
			return g;
		}

		/// <summary>The splash screens that the window's splash thread has handed on.</summary>
		public static SplashScreen[] Splashes(Giraffe g)
		{
			Get<System.Threading.Thread>(g, "splashThread").Join();
			Application.DoEvents();
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.OfType<SplashScreen>(Application.OpenForms));
		}

		/// <summary>
		/// Shows the window (Giraffe_Load runs) and gives the alarm reader time for its first pass:
		/// the reader shows a message box if it is aborted in the middle of one.
		/// </summary>
		public static void Show(Giraffe g)
		{
			g.Show();
			Pump(1500, () => false);
		}

		/// <summary>Runs this thread's messages until done() holds or ms milliseconds have passed.</summary>
		public static void Pump(int ms, Func<bool> done)
		{
			for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end && !done(); System.Threading.Thread.Sleep(10))
				Application.DoEvents();
		}

		/// <summary>Waits for a checker, whose control updates this thread runs meanwhile.</summary>
		public static void Join(System.Threading.Thread t)
		{
			while (!t.Join(10))
				Application.DoEvents();
		}

		/// <summary>A new empty folder under the system's temporary folder.</summary>
		public static string NewFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "giraffe-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>Runs one of the built programs under mono and returns what it printed.</summary>
		public static string Run(string exe, params string[] args)
		{
			ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Path.GetDirectoryName(typeof(Driver).Assembly.Location), exe) + "\" " + string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\"")));
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			using (Process p = Process.Start(psi))
			{
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return output;
			}
		}
	}
}

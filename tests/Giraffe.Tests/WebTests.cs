/*
 * Tests the web-watch part of Giraffe, where each entry has a name, a URL and an expected checksum
 * of the page. A background HttpListener on a loopback port serves the static field page, so a
 * test changes what the watched site returns by assigning to it. The dead URL points to a loopback
 * port left unbound. Dialogs are answered ahead through Driver, and refreshes are joined through
 * the thread in wcThread. Row joins a list row's four cells and icon index with bars, for exact
 * comparison.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Giraffe.Tests
{
	public class WebTests
	{
		/// <summary>
		/// volatile because the server thread reads it on each request while tests write it. Each
		/// test sets it before relying on it.
		/// </summary>
		static volatile string page = "AB";
		static readonly string live = Serve();
		static readonly string dead = "http://127.0.0.1:" + FreePort() + "/";

		static int FreePort()
		{
			// Port 0 lets the system choose a free port, which is released at once, so nothing
			// listens there afterwards unless something else takes it.
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		/// <summary>Serves the text of page at a loopback address for as long as the tests run.</summary>
		static string Serve()
		{
			string url = "http://127.0.0.1:" + FreePort() + "/";
			HttpListener h = new HttpListener();
			h.Prefixes.Add(url);
			h.Start();
			// The thread answers every request with the current page text and loops for ever. As a
			// background thread, it does not keep the test process alive.
			Thread t = new Thread(delegate()
			{
				while (true)
				{
					HttpListenerContext c = h.GetContext();
					byte[] b = Encoding.ASCII.GetBytes(page);
					c.Response.OutputStream.Write(b, 0, b.Length);
					c.Response.Close();
				}
			});
			t.IsBackground = true;
			t.Start();
			return url;
		}

		static Giraffe NewGiraffe(out string alarms)
		{
			Giraffe g = Driver.NewGiraffe();
			g.webArrayList = new ArrayList();
			alarms = Driver.NewFolder();
			Driver.Set(g, "primAlarmPath", alarms);
			return g;
		}

		/// <summary>Answers the next Add web dialog with a name and URL, checksum taken from the page.</summary>
		static void AnswerAdd(string name, string url)
		{
			Driver.Answer(f =>
			{
				Driver.Get<TextBox>(f, "webName").Text = name;
				Driver.Get<TextBox>(f, "webPath").Text = url;
				// Only the live page can give a checksum, so an entry on the dead URL keeps an
				// expected checksum of 0.
				if (url == live)
					Driver.Click(f, "getChksum_Click");
				Driver.Click(f, "OK_Click");
			});
		}

		static void Select(Giraffe g, int row)
		{
			Driver.Get<ListView>(g, "webList").Items[row].Selected = true;
		}

		static void Check(Giraffe g, string handler)
		{
			Driver.Click(g, handler);
			Driver.Join(Driver.Get<Thread>(g, "wcThread"));
		}

		static string Row(Giraffe g, int row)
		{
			ListViewItem it = Driver.Get<ListView>(g, "webList").Items[row];
			return it.SubItems[0].Text + "|" + it.SubItems[1].Text + "|" + it.SubItems[2].Text + "|" + it.SubItems[3].Text + "|" + it.ImageIndex;
		}

		[Fact]
		public void AddCloneAndRemoveWebs()
		{
			string alarms;
			Giraffe g = NewGiraffe(out alarms);
			page = "AB";
			AnswerAdd("local", live);
			Driver.Click(g, "mnuWebsAdd_Click");
			AnswerAdd("dead", dead);
			Driver.Click(g, "mnuWebsAdd_Click");
			// Right after adding, both state cells read Unknown, the expected checksum is 131, the
			// sum of A (65) and B (66), and the icon is 20.
			Assert.Equal("local - " + live + "|Unknown|Unknown|131|20", Row(g, 0));

			// an empty name, an empty URL and a taken name are refused, then the dialog is cancelled
			int shown = Driver.Captions.Count;
			// Each bad input raises an error box, answered by the second handler, and then the
			// dialog is cancelled. Three rounds of dialog plus error give six new captions, and
			// the count of entries stays 2.
			foreach (string[] bad in new[] { new[] { "", live }, new[] { "x", "" }, new[] { "dead", live } })
			{
				Driver.Answer(f =>
				{
					Driver.Get<TextBox>(f, "webName").Text = bad[0];
					Driver.Get<TextBox>(f, "webPath").Text = bad[1];
					Driver.Click(f, "OK_Click");
					Driver.Close(f, DialogResult.Cancel);
				});
				Driver.Answer(f => Driver.Close(f, DialogResult.OK));
				Driver.Click(g, "mnuWebsAdd_Click");
			}
			Assert.Equal(2, g.webNumberOfWebs);
			Assert.Equal(new[] { "Add web", "Giraffe Error Message" }, Driver.Captions.GetRange(shown, 2).ToArray());
			Assert.Equal(shown + 6, Driver.Captions.Count);

			// After cloning, the manager removes list index 0, "local". The context menu then
			// removes row 1, now the clone, after its confirmation, leaving only "dead".
			Select(g, 0);
			Driver.Click(g, "contextmenuCloneWeb_Click");
			Assert.Equal("local_clone_0", ((WebObj)g.webArrayList[2]).name);

			Driver.Answer(f =>
			{
				Driver.Get<ListBox>(f, "webList").SetSelected(0, true);
				Driver.Click(f, "Remove_Click");
				Driver.Close(f, DialogResult.OK);
			});
			Driver.Click(g, "mnuWebsRemove_Click");
			Select(g, 1);
			Driver.Answer(f => Driver.Close(f, DialogResult.OK));
			Driver.Click(g, "contextmenuRemoveWeb_Click");

			Assert.Equal(1, g.webNumberOfWebs);
			Assert.Equal("dead", ((WebObj)g.webArrayList[0]).name);
			Assert.StartsWith("dead - ", Row(g, 0));
			Assert.Equal(System.Drawing.Color.White, Driver.Get<ListView>(g, "webList").Items[0].BackColor);
		}

		[Fact]
		public void UpdateAllAndOneFollowThePageAndWriteAlarms()
		{
			string alarms;
			Giraffe g = NewGiraffe(out alarms);
			page = "AB";
			AnswerAdd("local", live);
			Driver.Click(g, "mnuWebsAdd_Click");
			AnswerAdd("dead", dead);
			Driver.Click(g, "mnuWebsAdd_Click");

			// On the full refresh, the live page sums to the expected 131, giving Yes and icon 10.
			// The dead URL gives No, an Unknown checksum and icon 11, and writes the only alarm,
			// with the unreachable severity.
			Check(g, "mnuViewRefreshWebs_Click");
			Assert.Equal("local - " + live + "|Yes|131|131|10", Row(g, 0));
			Assert.Equal("dead - " + dead + "|No|Unknown|0|11", Row(g, 1));
			string[] files = Directory.GetFiles(alarms, "GIRAFFE_*.xml");
			Assert.Single(files);
			string text = File.ReadAllText(files[0]);
			Assert.Contains("<severity>" + WebObj.notReachableSev + "</severity>", text);
			Assert.Contains("dead : Web not reachable", text);

			// ABC sums to 198, not the expected 131, so the selected row turns to icon 11 and a
			// checksum alarm with its severity is written.
			page = "ABC";
			Select(g, 0);
			Check(g, "contextmenuUpdateWeb_Click");
			Assert.Equal("local - " + live + "|Yes|198|131|11", Row(g, 0));
			Assert.Equal(2, Directory.GetFiles(alarms).Length);
			Assert.Contains(Directory.GetFiles(alarms), f => File.ReadAllText(f).Contains("local : Web checksum changed") && File.ReadAllText(f).Contains(WebObj.chksumChangedSev));

			// Back on AB, the row returns to icon 10 and the folder still holds two files, so
			// returning to the expected sum writes no alarm.
			page = "AB";
			Check(g, "contextmenuUpdateWeb_Click");
			Assert.Equal("local - " + live + "|Yes|131|131|10", Row(g, 0));
			Assert.Equal(2, Directory.GetFiles(alarms).Length);
		}

		/// <summary>The checksum sums the characters of each line without line breaks; a fault clears once the page reads right.</summary>
		[Fact]
		public void UpdateSumsLinesAndClearsFaultsWhenThePageIsBack()
		{
			// update returns true for the dead URL too, with reachable false and no checksum
			// change reported.
			WebObj wo = new WebObj("w", dead, 198, true, true);
			Assert.True(wo.update());
			Assert.False(wo.reachable);
			Assert.False(wo.chksumChanged);
			wo.url = live;
			// The lines A, B and C sum to 65 + 66 + 67 = 198 whatever their line breaks, which
			// matches the expected 198.
			page = "A\r\nB\nC";
			Assert.True(wo.update());
			Assert.True(wo.reachable);
			Assert.Equal(198, wo.chksum);
			Assert.False(wo.chksumChanged);
			// AB gives 131 against 198, which is a change. BA sums to the same 131 as AB, so once
			// expectedchksum is 131, the order of characters does not matter and no change is
			// reported.
			page = "AB";
			wo.update();
			Assert.True(wo.chksumChanged);
			page = "BA";
			wo.expectedchksum = 131;
			wo.update();
			Assert.False(wo.chksumChanged);
		}

		/// <summary>Each read gives its connection back, or a third check on a host waits for ever.</summary>
		[Fact]
		public void ReadsInARowFromPythonsServerDoNotWait()
		{
			string dir = Driver.NewFolder();
			File.WriteAllText(Path.Combine(dir, "p.html"), "AB");
			int port = FreePort();
			// python3's http.server serves the folder but needs a moment to start. update is
			// therefore retried every 100 ms, at most 50 times, until the page is reachable.
			System.Diagnostics.Process py = System.Diagnostics.Process.Start("python3", "-m http.server --bind 127.0.0.1 " + port + " --directory " + dir);
			try
			{
				WebObj wo = new WebObj("p", "http://127.0.0.1:" + port + "/p.html", 131, true, true);
				for (int i = 0; i < 50 && !(wo.update() && wo.reachable); i++)
					Thread.Sleep(100);
				// Three more reads on a background thread must all finish within 10 seconds, and
				// the last must still match 131.
				Thread t = new Thread(delegate() { wo.update(); wo.update(); wo.update(); });
				t.IsBackground = true;
				t.Start();
				Assert.True(t.Join(10000));
				Assert.True(wo.reachable && !wo.chksumChanged);
			}
			finally
			{
				py.Kill();
			}
		}

		[Fact]
		public void ManagerChangesAWebTheDisplayAndTheInterval()
		{
			string alarms;
			Giraffe g = NewGiraffe(out alarms);
			AnswerAdd("one", dead);
			Driver.Click(g, "mnuWebsAdd_Click");
			AnswerAdd("two", dead + "two");
			Driver.Click(g, "mnuWebsAdd_Click");
			Driver.Answer(m =>
			{
				// The manager selects entry 0, opens its change dialog with the next queued
				// answer, and then switches to URL-only display and 60 seconds.
				Driver.Get<ListBox>(m, "webListBox").SelectedIndex = 0;
				Driver.Click(m, "webChange_Click");
				Driver.Get<RadioButton>(m, "urlOnly").Checked = true;
				Driver.Get<NumericUpDown>(m, "intervalValue").Value = 60;
				Driver.Click(m, "OK_Click");
				Driver.Close(m, DialogResult.OK);
			});
			// a taken name is refused first
			Driver.Answer(c =>
			{
				// OK with the taken name "two" raises the error box that the handler queued after
				// this one answers. The dialog stays open for the second try.
				Driver.Get<TextBox>(c, "webName").Text = "two";
				Driver.Click(c, "OK_Click");
				Driver.Get<TextBox>(c, "webName").Text = "renamed";
				Driver.Get<TextBox>(c, "webPath").Text = live;
				Driver.Get<CheckBox>(c, "alarmChksumCheck").Checked = false;
				Driver.Click(c, "OK_Click");
			});
			Driver.Answer(f => Driver.Close(f, DialogResult.OK));
			try
			{
				Driver.Click(g, "mnuWebsManager_Click");
				WebObj wo = (WebObj)g.webArrayList[0];
				Assert.Equal(new object[] { "renamed", live, false }, new object[] { wo.name, wo.url, wo.alarmOnChksumChange });
				// With URL-only display, the changed row shows just its URL, state Unknown and
				// empty checksum cells. The untouched row keeps its expected 0.
				Assert.Equal(live + "|Unknown|||20", Row(g, 0));
				Assert.Equal(dead + "two|Unknown|Unknown|0|20", Row(g, 1));
				Assert.Equal(60000, Driver.Get<System.Windows.Forms.Timer>(g, "timer5").Interval);
			}
			finally
			{
				// showUrl and showNameAndUrl are static and shared, so they are restored for the
				// other tests.
				WebObj.showUrl = false;
				WebObj.showNameAndUrl = true;
			}
		}

		[Fact]
		public void ExportWritesTheRowsInAllFourFormats()
		{
			string alarms;
			Giraffe g = NewGiraffe(out alarms);
			AnswerAdd("exported", dead);
			Driver.Click(g, "mnuWebsAdd_Click");
			string[] types = { ".html", ".skv", ".csv", ".xml" };
			for (int k = 0; k < types.Length; k++)
			{
				string file = Path.Combine(alarms, "webStatus" + types[k]);
				// a new dialog each time, of the same filter, on the k-th file type
				SaveFileDialog d = new SaveFileDialog();
				// The filter is copied from the window's own dialog so that FilterIndex k + 1,
				// which counts from 1, picks the extension in the same order as types. The
				// expected path shows the file saved as webStatus in InitialDirectory.
				d.Filter = Driver.Get<SaveFileDialog>(g, "saveFileDialog1").Filter;
				d.FilterIndex = k + 1;
				d.InitialDirectory = alarms;
				Driver.Set(g, "saveFileDialog1", d);
				// the dialog lists its folder on a thread of its own, which must be done before it closes
				Driver.Answer(f =>
				{
					// A 500 ms timer delays pressing Save and stops on its first tick, so Save is
					// pressed once. Only the form's top-level controls are searched.
					System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
					t.Interval = 500;
					t.Tick += delegate
					{
						t.Stop();
						foreach (Control c in f.Controls)
							if (c.Text == "Save")
								((Button)c).PerformClick();
					};
					t.Start();
				});
				Driver.Click(g, "contextmenuWebExport_Click");
				string text = File.ReadAllText(file);
				// Each format must hold the row's shown name and URL together with its Unknown
				// state.
				Assert.Contains("exported - " + dead, text);
				Assert.Contains("Unknown", text);
			}
		}
	}
}

/*
 * Tests the node-watch part of Giraffe: adding nodes one by one or as an IP range, cloning and
 * removing them, refreshing their reachability, the ping and name lookup tools, the node manager
 * and export. New builds a window with timer1 off, an empty node list and a fresh alarm folder. It
 * then adds any given nodes to the list, the counter and the tree. Dialogs are answered through
 * Driver before the click that opens them. Some tests build the forms and NodeChecker directly, to
 * check their rules without the main window.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Giraffe.Tests
{
	public class NodeTests
	{
		// A host name that resolves without any query: glibc refuses a label longer than 63.
		static readonly string Unknown = new string('x', 70) + ".test";

		static Giraffe New(params NodeObj[] nodes)
		{
			Giraffe g = Driver.NewGiraffe();
			// timer1, the timer the node manager sets, is switched off so a timed refresh cannot
			// change the tree while a test inspects it.
			Driver.Get<System.Windows.Forms.Timer>(g, "timer1").Enabled = false;
			Driver.Set(g, "nodeArrayList", new ArrayList());
			Driver.Set(g, "primAlarmPath", Driver.NewFolder());
			foreach (NodeObj n in nodes)
			{
				g.nodeArrayList.Add(n);
				g.nodeNumberOfNodes++;
				Driver.Call(g, "addNodeRow", n);
			}
			return g;
		}

		static TreeView Tree(Giraffe g) { return Driver.Get<TreeView>(g, "nodeTree"); }
		static string Log(Giraffe g) { return Driver.Get<RichTextBox>(g, "nodeAlertTextBox").Text; }
		static void Text(Form f, string box, string text) { Driver.Get<TextBox>(f, box).Text = text; }
		static void Ok(Form f) { Driver.Call(f, "OK_Click", null, EventArgs.Empty); }

		static void AnswerNode(string name, string ip, bool refused)
		{
			// Fills the node dialog and presses OK. When refused is true the dialog stays open
			// after OK, so it is cancelled, and the error box it raised takes the second answer.
			Driver.Answer(f => { Text(f, "nodeNameBox", name); Text(f, "nodeIpBox", ip); Ok(f); if (refused) Driver.Close(f, DialogResult.Cancel); });
			if (refused)
				Driver.Answer(m => Driver.Close(m, DialogResult.OK));
		}

		static string[] Names(Giraffe g)
		{
			// Reads only as many entries as nodeNumberOfNodes gives, so a counter out of step with
			// the list changes the result the asserts compare.
			string[] s = new string[g.nodeNumberOfNodes];
			for (int i = 0; i < s.Length; i++)
				s[i] = ((NodeObj)g.nodeArrayList[i]).NodeName;
			return s;
		}

		[Fact]
		public void AddRangeCloneAndRemoveNodes()
		{
			// ShowIP is static and shared with other tests, so it is set before any tree text is
			// built.
			NodeObj.ShowIP = true;
			Giraffe g = New();
			AnswerNode("a", "127.0.0.1", false);
			Driver.Click(g, "mnuNodesAdd_Click");
			AnswerNode("b", "localhost", false);
			Driver.Click(g, "mnuNodesAdd_Click");
			// A second "a" is refused for its name, and "c" for its host, which cannot be
			// resolved.
			AnswerNode("a", "127.0.0.2", true);
			Driver.Click(g, "mnuNodesAdd_Click");
			AnswerNode("c", Unknown, true);
			Driver.Click(g, "mnuNodesAdd_Click");
			Driver.Answer(f => { Text(f, "fromIp", "127.0.0.3"); Text(f, "toIp", "127.0.0.5"); Ok(f); });
			Driver.Click(g, "mnuNodesAddIpRange_Click");
			Tree(g).SelectedNode = Tree(g).Nodes[1];
			Driver.Click(g, "contextmenuCloneNode_Click");
			Assert.Equal(new[] { "a", "b", "127.0.0.3", "127.0.0.4", "127.0.0.5", "b_clone_0" }, Names(g));
			Assert.Equal("b - 127.0.0.1", Tree(g).Nodes[1].Text);
			Assert.Equal("b_clone_0 - 127.0.0.1", Tree(g).Nodes[5].Text);

			Driver.Answer(f => { ListBox l = Driver.Get<ListBox>(f, "nodeList"); l.SetSelected(2, true); l.SetSelected(4, true); Driver.Call(f, "Remove_Click", null, EventArgs.Empty); Driver.Close(f, DialogResult.OK); });
			Driver.Click(g, "mnuNodesRemove_Click");
			Tree(g).SelectedNode = Tree(g).Nodes[0];
			Driver.Answer(m => Driver.Close(m, DialogResult.OK));
			Driver.Click(g, "menuItem5_Click");
			Assert.Equal(new[] { "b", "127.0.0.4", "b_clone_0" }, Names(g));
			Assert.Equal(3, Tree(g).Nodes.Count);
			// With ShowIP on, the text of a range node repeats its address, as both name and IP.
			Assert.Equal("127.0.0.4 - 127.0.0.4", Tree(g).Nodes[1].Text);
		}

		[Fact]
		public void RefreshMarksNodesLogsAndWritesAlarms()
		{
			// The unresolvable host cannot answer, so "down" fails. With its third constructor
			// argument true, it writes the one alarm, while "up" on loopback responds.
			NodeObj down = new NodeObj(Unknown, "down", true, false);
			Giraffe g = New(new NodeObj("127.0.0.1", "up", false, false), down);
			Driver.Click(g, "mnuViewRefreshNodes_Click");
			Driver.Join(Driver.Get<Thread>(g, "ncThread"));
			// As this test expects, image 8 marks a responding node and 9 one that does not
			// respond.
			Assert.Equal(new[] { 8, 9 }, new[] { Tree(g).Nodes[0].ImageIndex, Tree(g).Nodes[1].ImageIndex });
			Assert.Contains("'down' not responding", Log(g));
			string[] alarms = Directory.GetFiles(Driver.Get<string>(g, "primAlarmPath"), "GIRAFFE_*.xml");
			Assert.Single(alarms);
			Assert.Contains("down : Node not responding", File.ReadAllText(alarms[0]));

			// The address is changed on the same object the tree row shows, so refreshing only the
			// selected node turns it back to responding and logs that.
			down.IpAddress = "127.0.0.2";
			Tree(g).SelectedNode = Tree(g).Nodes[1];
			Driver.Click(g, "contextmenuRefreshNode_Click");
			Assert.Equal(8, Tree(g).Nodes[1].ImageIndex);
			Assert.Contains("'down' responding", Log(g));
		}

		[Fact]
		public void ANodeThatStaysDownRaisesAlarmsOnlyWhenItsAlarmIsOn()
		{
			string dir = Driver.NewFolder();
			TreeView tree = new TreeView();
			tree.Nodes.Add("quiet");
			tree.Nodes.Add("loud");
			// NodeChecker runs here without a window. Two refreshes of nodes that stay down give
			// two alarm files, both for "loud", whose third argument is true, and none for
			// "quiet".
			NodeChecker nc = new NodeChecker(new RichTextBox(), new ArrayList { new NodeObj(Unknown, "quiet", false, false), new NodeObj(Unknown, "loud", true, false) }, new StatusBarPanel(), tree, 2, 8, 9, dir);
			nc.refreshNodes();
			nc.refreshNodes();
			string[] alarms = Array.ConvertAll(Directory.GetFiles(dir), File.ReadAllText);
			Assert.Equal(2, alarms.Length);
			Assert.All(alarms, a => Assert.Contains("loud : Node not responding", a));
		}

		static string PingAnswer(Form f)
		{
			RichTextBox box = Driver.Get<RichTextBox>(f, "pingResultBox");
			// The ping dialog fills its box while it runs, so the message loop is pumped for up to
			// 10 seconds until the statistics line appears.
			Driver.Pump(10000, () => box.Text.Contains("Ping statistics"));
			return box.Text;
		}

		[Fact]
		public void PingFromTheContextMenuAndFromTools()
		{
			Giraffe g = New(new NodeObj("127.0.0.1", "a", false, false));
			string text = null, unknown = null;
			Tree(g).SelectedNode = Tree(g).Nodes[0];
			Driver.Answer(f => { text = PingAnswer(f); Driver.Close(f, DialogResult.Cancel); });
			Driver.Click(g, "contextmenuPing_Click");
			// Splitting on the reply prefix and taking one less than the number of parts counts
			// its occurrences: four echoes, all answered.
			Assert.Equal(4, text.Split(new[] { "Reply from 127.0.0.1: bytes=60 time=" }, StringSplitOptions.None).Length - 1);
			Assert.Contains("Packets: Sent = 4, Received = 4, Lost = 0 (0% loss)", text);
			Assert.Contains("Minimum = ", text);

			// Pinging an unresolvable host from Tools gives the fixed message read right after
			// Ping_Click, with no pumping.
			Driver.Answer(f => { Text(f, "hostBox", Unknown); Driver.Call(f, "Ping_Click", null, EventArgs.Empty); unknown = Driver.Get<RichTextBox>(f, "pingResultBox").Text; Driver.Close(f, DialogResult.Cancel); });
			Driver.Click(g, "menuItem3_Click");
			Assert.Equal("No such host '" + Unknown + "'.", unknown);
		}

		[Fact]
		public void NsLookupOfLocalhostAndOfItsAddress()
		{
			Giraffe g = New();
			string[] r = new string[2];
			Driver.Answer(f =>
			{
				// The same dialog is used twice. The lookups of the name and of the address must
				// give identical text, with name localhost and address 127.0.0.1.
				for (int i = 0; i < 2; i++)
				{
					Text(f, "hostBox", i == 0 ? "localhost" : "127.0.0.1");
					Driver.Call(f, "lookup_Click", null, EventArgs.Empty);
					r[i] = Driver.Get<RichTextBox>(f, "lookupResultBox").Text;
				}
				Driver.Close(f, DialogResult.Cancel);
			});
			Driver.Click(g, "mnuToolsNSLookup_Click");
			Assert.Equal("Host name:\tlocalhost\nAddress:\t\t127.0.0.1\n", r[0]);
			Assert.Equal(r[0], r[1]);
		}

		[Fact]
		public void NodeManagerChangesNodeIconsIntervalAndIpDisplay()
		{
			Giraffe g = New(new NodeObj("127.0.0.1", "a", false, false));
			Driver.Answer(f =>
			{
				Driver.Get<ListBox>(f, "nodeListBox").SelectedIndex = 0;
				// AnswerNode runs inside the manager's answer, so the change dialog that
				// nodeChange_Click opens finds its answer already queued. The rest selects the
				// circle and triangle icon options, hides the IP, turns updates off and sets 60
				// seconds.
				AnswerNode("z", "127.0.0.7", false);
				Driver.Call(f, "nodeChange_Click", null, EventArgs.Empty);
				Driver.Get<RadioButton>(f, "respCirc").Checked = true;
				Driver.Get<RadioButton>(f, "nrespTri").Checked = true;
				Driver.Get<CheckBox>(f, "ipAddressCheckBox").Checked = false;
				Driver.Get<CheckBox>(f, "autoUpdatesEnabled").Checked = false;
				Driver.Get<NumericUpDown>(f, "intervalValue").Value = 60;
				Ok(f);
				Driver.Close(f, DialogResult.OK);
			});
			Driver.Click(g, "mnuNodeManager_Click");
			// The tree text was built while ShowIP was off, hence "z" alone below. ShowIP is
			// turned back on for the other tests.
			NodeObj.ShowIP = true;
			System.Windows.Forms.Timer t = Driver.Get<System.Windows.Forms.Timer>(g, "timer1");
			Assert.Equal("127.0.0.7", ((NodeObj)g.nodeArrayList[0]).IpAddress);
			Assert.Equal("z", Tree(g).Nodes[0].Text);
			// The test expects image 10 on the node and 15 stored in NODE_NOK. The 60 seconds
			// appear as 60000 ms on the disabled timer1.
			Assert.Equal(10, Tree(g).Nodes[0].ImageIndex);
			Assert.Equal(15, Driver.Get<int>(g, "NODE_NOK"));
			Assert.False(t.Enabled);
			Assert.Equal(60000, t.Interval);
		}

		// Mono shows the save dialog as a form: its file name box and its Save button answer it.
		static Control Find(Control c, Func<Control, bool> p)
		{
			// Searches depth first, the control itself before its children, and returns the first
			// match or null.
			if (p(c))
				return c;
			foreach (Control k in c.Controls)
				if (Find(k, p) != null)
					return Find(k, p);
			return null;
		}

		[Fact]
		public void ExportNodeStatusInAllFourFormats()
		{
			Giraffe g = New(new NodeObj("127.0.0.1", "exported", false, false));
			string dir = Driver.NewFolder();
			foreach (string ext in new[] { "html", "skv", "csv", "xml" })
			{
				string file = Path.Combine(dir, "nodes." + ext);
				// Mono keeps one form per dialog, and Driver answers a form only once.
				Driver.Set(g, "saveFileDialog1", new SaveFileDialog());
				// The combo box showing the default name nodeStatus is the file name box. It gets
				// the full path, whose extension picks the writer, before Save is pressed.
				Driver.Answer(f => { Find(f, c => c is ComboBox && c.Text == "nodeStatus").Text = file; ((Button)Find(f, c => c is Button && c.Text == "Save")).PerformClick(); });
				Driver.Click(g, "nodeContextExport_Click");
				string text = File.ReadAllText(file);
				Assert.Contains("exported", text);
				Assert.Contains("127.0.0.1", text);
			}
			Assert.Contains("True;exported;127.0.0.1", File.ReadAllText(Path.Combine(dir, "nodes.skv")));
		}

		[Fact]
		public void ClearLogEmptiesTheNodeLog()
		{
			Giraffe g = New();
			// addNodeText writes a line to the log directly, so there is text to clear.
			Driver.Call(g, "addNodeText", "'a' not responding");
			Assert.NotEqual("", Log(g));
			Driver.Click(g, "contextClearLog_Click");
			Assert.Equal("", Log(g));
		}

		[Fact]
		public void PingGivesAReplyLineAndTimesOutWhereNothingAnswers()
		{
			Ping p = new Ping();
			// PingHost returns one reply line for loopback and sets responceTime, expected within
			// a second. An unresolvable host gives some other text.
			Assert.Matches(@"^Reply from 127\.0\.0\.1: bytes=60 time=\d+ms TTL=\d+$", p.PingHost("127.0.0.1"));
			Assert.InRange(p.responceTime, 0, 1000);
			Assert.DoesNotMatch("^Reply from", p.PingHost(Unknown));
			// In a network namespace of its own that ignores echo requests, loopback answers nothing.
			ProcessStartInfo psi = new ProcessStartInfo("unshare", "-n sh -c \"ip link set lo up; sysctl -qw net.ipv4.icmp_echo_ignore_all=1; csharp -r:" + typeof(Giraffe).Assembly.Location + " -e 'print(new Giraffe.Ping().PingHost(\\\"127.0.0.1\\\"));'\"");
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			using (Process pr = Process.Start(psi))
			{
				Assert.Equal("Request timed out.", pr.StandardOutput.ReadToEnd().Trim());
				pr.WaitForExit();
			}
		}

		[Fact]
		public void RangeCountAndTheRefusedRangesAndChanges()
		{
			ArrayList nodes = new ArrayList { new NodeObj("127.0.0.9", "127.0.0.9", false, false) };
			// The range form gets the existing list and the count 1. After OK, nodeal holds the
			// new total 4 at index 0, followed by the three new nodes, the last being 127.0.0.5.
			AddIpRangeForm f = new AddIpRangeForm(nodes, 1);
			Text(f, "fromIp", "127.0.0.3");
			Text(f, "toIp", "127.0.0.5");
			Ok(f);
			Assert.Equal(DialogResult.OK, f.DialogResult);
			Assert.Equal(4, (int)f.nodeal[0]);
			Assert.Equal(4, f.nodeal.Count);
			Assert.Equal("127.0.0.5", ((NodeObj)f.nodeal[3]).IpAddress);
			// The refused ranges are a start above the end, a start with a different third octet,
			// and a range reaching the taken 127.0.0.9. Each raises an error box and leaves the
			// dialog result other than OK.
			foreach (string[] range in new[] { new[] { "127.0.0.5", "127.0.0.3" }, new[] { "127.0.1.3", "127.0.0.5" }, new[] { "127.0.0.8", "127.0.0.9" } })
			{
				f = new AddIpRangeForm(nodes, 1);
				Text(f, "fromIp", range[0]);
				Text(f, "toIp", range[1]);
				Driver.Answer(m => Driver.Close(m, DialogResult.OK));
				Ok(f);
				Assert.NotEqual(DialogResult.OK, f.DialogResult);
			}

			NodeObj[] arr = { new NodeObj("127.0.0.1", "a", false, false), new NodeObj("127.0.0.2", "b", false, false) };
			// With its fourth argument true, the change form keeps the unresolvable address as
			// given for "b", the entry at index 1. In the loop, the same address is refused when
			// the argument is false, and the name "a", owned by index 0, is refused when it is
			// true.
			ChangeNodeForm c = new ChangeNodeForm("b", Unknown, false, true, arr, 1);
			Ok(c);
			Assert.Equal(DialogResult.OK, c.DialogResult);
			Assert.Equal(Unknown, c.nodeIp);
			foreach (bool dynamic in new[] { false, true })
			{
				c = new ChangeNodeForm(dynamic ? "a" : "b", Unknown, false, dynamic, arr, 1);
				Driver.Answer(m => Driver.Close(m, DialogResult.OK));
				Ok(c);
				Assert.NotEqual(DialogResult.OK, c.DialogResult);
			}
		}
	}
}

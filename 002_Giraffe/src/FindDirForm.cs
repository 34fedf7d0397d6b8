/*
 * Lets the user pick a folder in a tree that reads each folder's subfolders only when it is first
 * expanded. The constructor builds the root node, walks down to the start folder by filling each
 * level and matching child names, and then selects it. Expanding a node fills it, and each
 * selection rewrites dir.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// A folder browser. dir holds the chosen folder, ending with a path separator. A start path
	/// that does not exist opens the tree at the file system's root.
	/// </summary>
	public class FindDirForm : Form
	{
		public string dir;
		private System.Windows.Forms.TreeView dirTree;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button Cancel;

		public FindDirForm(string startPath)
		{
			InitializeComponent();
			if (!Directory.Exists(startPath))
				startPath = Directory.GetDirectoryRoot(Environment.CurrentDirectory);
			// Example: "C:\Data\Logs" has root "C:\", so the loop visits "Data" and then "Logs". A
			// part with no child of the same text, compared case-sensitively, leaves node at the
			// deepest folder matched.
			string full = Path.GetFullPath(startPath);
			string root = Path.GetPathRoot(full);
			TreeNode node = newNode(root, root);
			dirTree.Nodes.Add(node);
			// Opens each folder on the way down from the root to the start path.
			foreach (string part in full.Substring(root.Length).Split(new char[] {Path.DirectorySeparatorChar}, StringSplitOptions.RemoveEmptyEntries))
			{
				fill(node);
				foreach (TreeNode child in node.Nodes)
					if (child.Text == part)
						node = child;
			}
			dirTree.SelectedNode = node;
			// Sets dir directly, so it holds the start folder if OK is pressed without another
			// selection.
			select(node);
		}

		private void InitializeComponent()
		{
			this.dirTree = new System.Windows.Forms.TreeView();
			this.OK = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// dirTree
			// 
			this.dirTree.HideSelection = false;
			this.dirTree.Location = new System.Drawing.Point(8, 8);
			this.dirTree.Name = "dirTree";
			this.dirTree.Size = new System.Drawing.Size(288, 280);
			this.dirTree.TabIndex = 0;
			this.dirTree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.dirTree_BeforeExpand);
			this.dirTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.dirTree_AfterSelect);
			// 
			// OK
			// 
			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK.Location = new System.Drawing.Point(72, 296);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(72, 24);
			this.OK.TabIndex = 1;
			this.OK.Text = "OK";
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(160, 296);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(72, 24);
			this.Cancel.TabIndex = 2;
			this.Cancel.Text = "Cancel";
			// 
			// FindDirForm
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(304, 328);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.dirTree,
																		  this.OK,
																		  this.Cancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindDirForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Browse for directory";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// A folder's node starts with one empty placeholder child, so it can be expanded before
		/// its subfolders are read.
		/// </summary>
		private TreeNode newNode(string path, string text)
		{
			TreeNode node = new TreeNode(text);
			node.Tag = path;
			node.Nodes.Add(new TreeNode(""));
			return node;
		}

		private void fill(TreeNode node)
		{
			// Only an unread node has exactly one child with a null Tag. A folder with one real
			// subfolder has a tagged child, and an empty folder has no children, so neither is
			// read again.
			if (node.Nodes.Count != 1 || node.Nodes[0].Tag != null)
				return;
			node.Nodes.Clear();
			try
			{
				string[] subs = Directory.GetDirectories((string)node.Tag);
				Array.Sort(subs);
				foreach (string sub in subs)
					node.Nodes.Add(newNode(sub, Path.GetFileName(sub)));
			}
			catch (Exception)
			{
				// a folder that cannot be read shows no subfolders
			}
		}

		private void select(TreeNode node)
		{
			// Trimming before appending keeps a root such as "C:\" or "/" from ending with two
			// separators, while "C:\Data" becomes "C:\Data\".
			dir = ((string)node.Tag).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
		}

		private void dirTree_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			fill(e.Node);
		}

		private void dirTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			select(e.Node);
		}
	}
}

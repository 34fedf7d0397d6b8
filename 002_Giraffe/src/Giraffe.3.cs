/*
 * Event handlers for the main monitoring window cover the file, web, alarm, node, process and
 * directory views: adding, cloning, removing, exporting and refreshing entries, and enabling menu
 * items to match the current selection. Files and webs are each kept in three places that must
 * stay in step: an ArrayList of model objects, a ListView whose item i shows model i, and a
 * counter field. Every add or remove here updates all three. Add and clone paths first check the
 * edition's limit of 10 or 25 entries. Two timers start a background thread if it is not running,
 * then refresh every file or web.
 */
namespace Giraffe 
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Net.NetworkInformation;
	using System.Diagnostics;
	using System.Security.Cryptography;
	using Microsoft.Win32;

	public partial class Giraffe : System.Windows.Forms.Form
	{
        /// <summary>
        /// Opens the bulk-removal dialog with the current files and, on OK, removes each index the
        /// dialog reports, then re-stripes the list.
        /// </summary>
        private void mnuFilesRemove_Click(object sender, System.EventArgs e)
        {
            RemoveFileForm form = new RemoveFileForm();
            form.addFilesToList(fileArrayList, fileNumberOfFiles);
            DialogResult dr = form.ShowDialog(this);
            if (dr == DialogResult.OK)
            {
                if (form.removeIndex.Length > 0)
                {
                    // Walks the indices from last to first. When removeIndex is ascending, each
                    // removal then leaves the smaller indices still to be removed pointing at the
                    // same entries.
                    for (int i = form.removeIndex.Length - 1; i >= 0; i--)
                    {
                        reallyRemoveFile(form.removeIndex[i]);
                    }

                }
                redrawFileList();
            }
        }
        /// <summary>
        /// Re-applies alternating row colours after removals. Even rows become White and odd rows
        /// BlanchedAlmond.
        /// </summary>
        private void redrawFileList()
        {
            int rem = 0;
            for (int i = 0; i < fileNumberOfFiles; i++)
            {
                // rem is i modulo 2. For example, i = 5 gives 5 - (2)*2 = 1, so row 5 is tinted; i
                // = 4 gives 0, so it is white.
                rem = i - (i / 2) * 2;
                if (rem == 0)
                {
                    fileList.Items[i].BackColor = System.Drawing.Color.White;
                }
                else
                {
                    fileList.Items[i].BackColor = System.Drawing.Color.BlanchedAlmond;
                }
            }
        }
        /// <summary>
        /// Removes one file entry from the model list, the ListView and the counter together. This
        /// keeps the index i of fileArrayList matching fileList.Items[i]. It does not re-stripe;
        /// callers call redrawFileList afterwards.
        /// </summary>
        private void reallyRemoveFile(int index)
        {

            try
            {
                // Stops the fcThread worker if it is running before the list shrinks underneath
                // it. Any exception from IsAlive or Abort is swallowed, so removal always
                // proceeds.
                if (fcThread.IsAlive)
                {
                    fcThread.Abort();
                }
            }
            catch (Exception) { }

            fileArrayList.RemoveAt(index);
            fileList.Items.RemoveAt(index);
            fileNumberOfFiles--;

        }

        private void fileContextRemove_Click(object sender, System.EventArgs e)
        {
            try
            {
                // SelectedIndices[0] throws when nothing is selected, and the catch turns that
                // into the "must select" message. Any other failure in the block shows the same
                // message.
                int selIndex = fileList.SelectedIndices[0];
                if (DialogResult.OK == MessageBox.Show(this, "Really remove '" + ((FileObj)fileArrayList[selIndex]).fileName + "'?", "Confirm file removal", MessageBoxButtons.OKCancel))
                {
                    reallyRemoveFile(selIndex);
                    redrawFileList();
                }

            }
            catch (Exception)
            {
                MessageBox.Show(this, "You must select a file.", "Giraffe Error Message");
            }

        }

        /// <summary>
        /// Adds a copy of the selected file entry under a new unique name. The edition limit is
        /// checked before the selection is read, so an over-limit clone is refused even with no
        /// selection.
        /// </summary>
        private void fileContextClone_Click(object sender, System.EventArgs e)
        {
            if ((Version.version() == "smallbusiness") && (fileNumberOfFiles >= 10))
            {
                MessageBox.Show(this, "This version can only monitor 10 files", "Giraffe Error Message");
                return;
            }


            if ((Version.version() == "mediumbusiness") && (fileNumberOfFiles >= 25))
            {
                MessageBox.Show(this, "This version can only monitor 25 files", "Giraffe Error Message");

                return;
            }


            try
            {
                int selIndex = fileList.SelectedIndices[0];
                // Copies name (made unique), path, both existence alarms, size threshold and the
                // size-alarm flag. Other FileObj state is whatever the constructor sets.
                FileObj newFile = new FileObj(getUniqueFileName(((FileObj)fileArrayList[selIndex]).fileName), ((FileObj)fileArrayList[selIndex]).filePath, ((FileObj)fileArrayList[selIndex]).alarmIfExists, ((FileObj)fileArrayList[selIndex]).alarmIfNotExists, ((FileObj)fileArrayList[selIndex]).thresholdOnSize, ((FileObj)fileArrayList[selIndex]).alarmOnSize);
                fileArrayList.Add(newFile);
                fileNumberOfFiles++;

                // Columns are display name, status "Unknown", existence rule, current size and
                // size threshold. Columns 2 and 4 are overwritten below depending on the alarm
                // flags.
                string[] str = new string[] { newFile.ToString(), "Unknown", newFile.alarmIfNotExists.ToString(), byteFormat(newFile.size), byteFormat(newFile.thresholdOnSize) };


                if ((newFile.alarmIfExists))
                {
                    str[2] = "Cannot exist";
                    newFile.exists = false;
                }

                // Checked after alarmIfExists, so if both flags are set, "Must exist" and exists =
                // true win.
                if ((newFile.alarmIfNotExists))
                {
                    str[2] = "Must exist";
                    newFile.exists = true;
                }

                if (!(newFile.alarmIfExists) && !(newFile.alarmIfNotExists))
                {
                    str[2] = "";
                }

                // With no size alarm the threshold column is left blank rather than showing a
                // number.
                if (!(newFile.alarmOnSize))
                {
                    str[4] = "";
                }



                ListViewItem item = new ListViewItem(str);
                fileList.Items.Add(item);
                // New entries get image 20 until their first status update.
                fileList.Items[fileList.Items.Count - 1].ImageIndex = 20;
                // Only odd rows are tinted. Existing even rows keep whatever colour they had,
                // which after a full re-stripe is White.
                for (int i = 1; i < fileList.Items.Count; i += 2)
                {

                    fileList.Items[i].BackColor = System.Drawing.Color.BlanchedAlmond;

                }


                // Sends the Win32 WM_VSCROLL message with SB_BOTTOM so the list scrolls to show
                // the newly added last row.
                SendMessage(fileList.Handle, 0x115, 7, 0);

            }
            catch (Exception)
            {

                MessageBox.Show(this, "You must select a file.", "Giraffe Error Message");


            }
        }
        /// <summary>
        /// Builds "&lt;s&gt;_clone_&lt;n&gt;" with the smallest n from 0 upward that no current
        /// file name equals. For example, for "log" with "log_clone_0" already present, n = 0 is
        /// taken, so it returns "log_clone_1". The comparison is exact and case-sensitive, and only
        /// the first fileNumberOfFiles entries are checked.
        /// </summary>
        private string getUniqueFileName(string s)
        {
            bool fileWithThisNameExists = true;
            fileWithThisNameExists = false;

            for (int i = 0; i < Int32.MaxValue; i++)
            {
                fileWithThisNameExists = false;
                // Scans every file for each candidate n without stopping at the first match; the
                // flag simply ends up true if any name collides.
                for (int j = 0; j < fileNumberOfFiles; j++)
                {
                    if (((FileObj)fileArrayList[j]).fileName == s + "_clone_" + i.ToString())
                    {
                        fileWithThisNameExists = true;
                    }
                }

                if (!(fileWithThisNameExists))
                {
                    return s + "_clone_" + i.ToString();
                }

            }

            // Reached only if every n up to Int32.MaxValue - 1 was already taken.
            return "";
        }
       

        /// <summary>
        /// Writes the file list in a format chosen by the extension the user typed. ".skv" and
        /// ".csv" both go to the CSV generator. Any other extension, including a different letter
        /// case such as ".HTML", matches no branch and nothing is written.
        /// </summary>
        private void fileContextExport_Click(object sender, System.EventArgs e)
        {



            // Seeds the dialog with a default base name before showing it.
            saveFileDialog1.FileName = "fileStatus";
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                if (saveFileDialog1.FileName.EndsWith(".html"))
                {
                    HtmlGenerator.generateFileHtml(saveFileDialog1.FileName, fileList);
                }
                else if (saveFileDialog1.FileName.EndsWith(".skv"))
                {
                    CsvGenerator.generateFileCsv(saveFileDialog1.FileName, fileList);
                }
                else if (saveFileDialog1.FileName.EndsWith(".xml"))
                {
                    XmlGenerator.generateFileXml(saveFileDialog1.FileName, fileList);
                }
                else if (saveFileDialog1.FileName.EndsWith(".csv"))
                {
                    CsvGenerator.generateFileCsv(saveFileDialog1.FileName, fileList);
                }

            }
        }
        /// <summary>
        /// The manager dialog works in seconds while the timer works in milliseconds. A 60000 ms
        /// interval is shown as 60, and a returned value of 30 becomes 30000 ms. Integer division
        /// drops any sub-second remainder.
        /// </summary>
        private void mnuFilesManager_Click(object sender, System.EventArgs e)
        {
            // The dialog also receives the live list and model collection, so it can act on the
            // entries directly.
            FileManager form = new FileManager(timer4.Interval / 1000, timer4.Enabled, fileList, fileArrayList);
            DialogResult dr = form.ShowDialog(this);
            // Timer settings change only when the dialog closes with OK; other results leave the
            // schedule as it was.
            if ((dr == DialogResult.OK))
            {
                timer4.Enabled = form.autoEnabled;
                timer4.Interval = form.interval * 1000;

            }
        }
        /// <summary>
        /// Fires on the automatic file-check schedule. It first makes sure the arThread worker is
        /// running, then refreshes the status of every file.
        /// </summary>
        private void timer4_Tick(object sender, System.EventArgs e)
        {
            try
            {
                // Start is only attempted when the thread is not alive. A thread that has already
                // finished cannot be restarted, and the resulting exception is ignored so the
                // refresh still runs.
                if (arThread.IsAlive == false)
                {
                    arThread.Start();
                }
            }
            catch (Exception) { }

            updateFileStatusAll();
        }
        private void mnuViewRefreshFiles_Click(object sender, System.EventArgs e)
        {
            updateFileStatusAll();
        }
        /// <summary>
        /// Opens a detail window for the selected alarm, reading its columns by position: 1 time, 2
        /// type, 3 device, 4 function, 5 the OB value.
        /// </summary>
        private void alarmList_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                int selIndex = alarmList.SelectedIndices[0];
                string alarmTime = alarmList.Items[selIndex].SubItems[1].Text;
                string alarmType = alarmList.Items[selIndex].SubItems[2].Text;
                string alarmDevice = alarmList.Items[selIndex].SubItems[3].Text;
                string alarmOB = alarmList.Items[selIndex].SubItems[5].Text;
                string alarmFunction = alarmList.Items[selIndex].SubItems[4].Text;
                // Image 0 marks an active alarm; deactivation elsewhere sets image 1.
                bool active = (alarmList.Items[selIndex].ImageIndex == 0);

                AlarmDisplayForm form = new AlarmDisplayForm(alarmTime, alarmType, alarmDevice, alarmOB, alarmFunction, active);
                form.ShowDialog(this);
            }
            catch (Exception)
            {
                // Shown when nothing is selected or the row has fewer than six columns.
                MessageBox.Show(this, "You must select an alarm.", "Giraffe Error Message");
            }

        }
        /// <summary>
        /// Clicking the current sort column flips its direction; clicking another column sorts it
        /// ascending. The sort runs through lvwColumnSorter, which alarmList.Sort uses.
        /// </summary>
        private void alarmList_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == System.Windows.Forms.SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            this.alarmList.Sort();
        }
        private void alarmList_SelectedIndexChanged(object sender, System.EventArgs e)
        {



        }
        /// <summary>
        /// Deletes every alarm row whose image is 1, the inactive marker. Active rows (image 0) and
        /// rows with any other image are kept.
        /// </summary>
        private void alarmContextClearInactive_Click(object sender, System.EventArgs e)
        {
            if (DialogResult.OK == MessageBox.Show(this, "Really clear all inactive alarms?\nThere is no way to undo this action!", "Confirm alarm clearing", MessageBoxButtons.OKCancel))
            {
                // A copy is enumerated, as removing from alarmList.Items skips the next item.
                foreach (System.Windows.Forms.ListViewItem item in new System.Collections.ArrayList(alarmList.Items))
                {
                    if (item.ImageIndex == 1)
                    {
                        item.Remove();
                    }

                }


            }

        }
        /// <summary>
        /// Enter (character code 13) opens the same detail window as a double-click. Here a missing
        /// selection is silently ignored instead of reported.
        /// </summary>
        private void alarmList_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            if (e.KeyChar == 13)
            {
                try
                {
                    int selIndex = alarmList.SelectedIndices[0];
                    string alarmTime = alarmList.Items[selIndex].SubItems[1].Text;
                    string alarmType = alarmList.Items[selIndex].SubItems[2].Text;
                    string alarmDevice = alarmList.Items[selIndex].SubItems[3].Text;
                    string alarmOB = alarmList.Items[selIndex].SubItems[5].Text;
                    string alarmFunction = alarmList.Items[selIndex].SubItems[4].Text;
                    bool active = (alarmList.Items[selIndex].ImageIndex == 0);

                    AlarmDisplayForm form = new AlarmDisplayForm(alarmTime, alarmType, alarmDevice, alarmOB, alarmFunction, active);
                    form.ShowDialog(this);
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Marks the selected alarm inactive by switching its image to 1. The alarm then becomes
        /// eligible for "clear inactive", and the popup menu disables Deactivate for it.
        /// </summary>
        private void alarmcontextDeactivate_Click(object sender, System.EventArgs e)
        {
            try
            {
                int selIndex = alarmList.SelectedIndices[0];
                if ((MessageBox.Show(this, "Really deactivate the alarm?", "Giraffe Question", MessageBoxButtons.YesNo) == DialogResult.Yes))
                {
                    alarmList.Items[selIndex].ImageIndex = 1;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, "You must select an alarm.", "Giraffe Error Message");
            }
        }
        /// <summary>
        /// Enables View whenever an alarm is selected, but enables Deactivate only for an active
        /// alarm (image 0).
        /// </summary>
        private void alarmContextMenu_Popup(object sender, System.EventArgs e)
        {
            if (alarmList.SelectedIndices.Count > 0)
            {
                alarmContextView.Enabled = true;
                if (alarmList.SelectedItems[0].ImageIndex == 0)
                {
                    alarmcontextDeactivate.Enabled = true;
                }
                else
                {
                    alarmcontextDeactivate.Enabled = false;
                }

            }
            else
            {
                alarmContextView.Enabled = false;
                alarmcontextDeactivate.Enabled = false;
            }
        }
        /// <summary>
        /// Enables node actions only when a tree node is selected. Cloning is then turned off again
        /// for nodes with a dynamic IP.
        /// </summary>
        private void nodeContextMenu_Popup(object sender, System.EventArgs e)
        {
            if (nodeTree.SelectedNode != null)
            {
                contextmenuRefreshNode.Enabled = true;
                contextmenuPing.Enabled = true;
                contextmenuCloneNode.Enabled = true;
                contextmenuRemoveNode.Enabled = true;
                // Looks up the model by the tree node's Index, which relies on nodeArrayList order
                // matching the order of the tree's nodes.
                if (((NodeObj)(nodeArrayList[nodeTree.SelectedNode.Index])).dynamicIp == true) {contextmenuCloneNode.Enabled=false;}
            }
            else
            {
                contextmenuRefreshNode.Enabled = false;
                contextmenuPing.Enabled = false;
                contextmenuCloneNode.Enabled = false;
                contextmenuRemoveNode.Enabled = false;
            }
        }
        private void procContextMenu_Popup(object sender, System.EventArgs e)
        {
            if (processTree.SelectedNode != null)
            {
                procContextRefresh.Enabled = true;
                procContextClone.Enabled = true;
                procContextRemove.Enabled = true;
            }
            else
            {
                procContextRefresh.Enabled = false;
                procContextClone.Enabled = false;
                procContextRemove.Enabled = false;
            }
        }
        private void dirListContextMenu_Popup(object sender, System.EventArgs e)
        {
            if (dirList.SelectedIndices.Count > 0)
            {
                dirContextmenuRefresh.Enabled = true;
                dirContextmenuExplore.Enabled = true;
                dirContextmenuClone.Enabled = true;
                dirContextmenuRemove.Enabled = true;
            }
            else
            {
                dirContextmenuRefresh.Enabled = false;
                dirContextmenuExplore.Enabled = false;
                dirContextmenuClone.Enabled = false;
                dirContextmenuRemove.Enabled = false;

            }
        }
        private void fileListContextMenu_Popup(object sender, System.EventArgs e)
        {
            if (fileList.SelectedIndices.Count > 0)
            {
                fileContextRefresh.Enabled = true;
                fileContextClone.Enabled = true;
                fileContextRemove.Enabled = true;
            }
            else
            {
                fileContextRefresh.Enabled = false;
                fileContextClone.Enabled = false;
                fileContextRemove.Enabled = false;
            }
        }
        /// <summary>
        /// Adds a web entry built by the dialog. The edition limit is checked before the dialog
        /// opens, and nothing changes unless the dialog returns OK.
        /// </summary>
        private void mnuWebsAdd_Click(object sender, System.EventArgs e)
        {

            if ((Version.version() == "smallbusiness") && (webNumberOfWebs >= 10))
            {
                MessageBox.Show(this, "This version can only monitor 10 webs", "Giraffe Error Message");
                return;
            }


            if ((Version.version() == "mediumbusiness") && (webNumberOfWebs >= 25))
            {
                MessageBox.Show(this, "This version can only monitor 25 webs", "Giraffe Error Message");

                return;
            }

            AddWebForm form = new AddWebForm(webArrayList, webNumberOfWebs);
			DialogResult dr;
			dr = form.ShowDialog(this);

			

			

			if (dr == System.Windows.Forms.DialogResult.OK)
			{
            

                webNumberOfWebs++;
				webArrayList.Add(form.newWebObj);
				WebObj wo = form.newWebObj;

				// Columns are display name, reachability "Unknown", checksum status "Unknown" and
				// expected checksum.
				string[] str = new string[] {form.newWebObj.ToString(), "Unknown", "Unknown",form.newWebObj.expectedchksum.ToString()};

				// Without a checksum-change alarm, both checksum columns are blanked.
				if (!wo.alarmOnChksumChange){
					str[3]="";
					str[2]="";
				}


				ListViewItem item = new ListViewItem(str);

				
				
				webList.Items.Add(item);
				
				item.ImageIndex = 20;
               


                // Tints odd rows for striping, as in the file clone path, then scrolls to the new
                // last row.
                for (int i = 1; i < webList.Items.Count; i += 2)
                {

                    webList.Items[i].BackColor = System.Drawing.Color.BlanchedAlmond;

                }


                SendMessage(webList.Handle, 0x115, 7, 0);
				
			}	
        }
        /// <summary>
        /// Adds every node produced by the IP-range dialog. The edition limit is checked only
        /// against the count before the dialog opens.
        /// </summary>
        private void mnuNodesAddIpRange_Click(object sender, System.EventArgs e)
        {
            if ((Version.version() == "smallbusiness") && (nodeNumberOfNodes >= 10))
            {
                MessageBox.Show(this, "This version can only monitor 10 nodes", "Giraffe Error Message");
                return;
            }


            if ((Version.version() == "mediumbusiness") && (nodeNumberOfNodes >= 25))
            {
                MessageBox.Show(this, "This version can only monitor 25 nodes", "Giraffe Error Message");

                return;
            }

            AddIpRangeForm form = new AddIpRangeForm(nodeArrayList, nodeNumberOfNodes);
            DialogResult dr;
            dr = form.ShowDialog(this);

            

            
            if (dr == System.Windows.Forms.DialogResult.OK)
            {

                // nodeal[0] holds an int bound and the nodes follow from index 1. The loop stops
                // one short of that bound: with nodeal[0] = 4, entries 1, 2 and 3 are added.
                for (int i = 1; i < (int)(form.nodeal[0]); i++)
                {
                    nodeArrayList.Add((NodeObj)form.nodeal[i]);
                    nodeNumberOfNodes++;

                    // Each node goes into the model list, the counter and the tree together,
                    // keeping tree position and model index aligned, and is logged through
                    // addNodeText.
                    nodeTree.Nodes.Add(((NodeObj)form.nodeal[i]).ToString());
                    addNodeText("Added '" + ((NodeObj)form.nodeal[i]).NodeName + "'");

                    SendMessage(nodeTree.Handle, 0x115, 7, 0);
                
               
                }

            }
        }

		

		/// <summary>
		/// Refreshes one web: the selected one. A missing selection, or any failure inside
		/// updateWebStatus, shows the "must select" message.
		/// </summary>
		private void contextmenuUpdateWeb_Click(object sender, System.EventArgs e)
		{
			try
			{
                int selIndex = webList.SelectedIndices[0];
                updateWebStatus(selIndex);
			}
			catch (Exception)
			{
				MessageBox.Show(this, "You must select a web.", "Giraffe Error Message");
			}
			

		}

		private void mnuViewRefreshWebs_Click(object sender, System.EventArgs e)
		{
			updateWebStatusAll();
		}

		

		/// <summary>
		/// Removes the selected web after confirmation. The go flag separates "no selection"
		/// (quietly skipped) from the removal itself.
		/// </summary>
		private void contextmenuRemoveWeb_Click(object sender, System.EventArgs e)
		{
			bool go = false;
            int selIndex=0;
			try
			{
				selIndex = webList.SelectedIndices[0];
				go = true;
			}
			catch (Exception)
			{
				go=false;
			}

			if (go)
			{
                WebObj wo = (WebObj)(webArrayList[selIndex]);
				if (MessageBox.Show(this, "Really remove '"+wo.name+"'?", "Confirm web removal", MessageBoxButtons.OKCancel)==DialogResult.OK)
				{
					// The ListView row and model entry are removed at the same index, and the
					// counter is decremented, keeping all three aligned.
					webList.Items.RemoveAt(selIndex);
					webArrayList.RemoveAt(selIndex);
					webNumberOfWebs--;
				}
			}
			// Re-stripes on every path, including when nothing was selected or the user cancelled.
			redrawWebList();
		}

		/// <summary>
		/// Enables Update, View, Clone and Remove only when a web row is selected. Reading
		/// SelectedIndices[0] is used as the test; the exception on an empty selection means
		/// "none".
		/// </summary>
		private void webContextMenu_Popup(object sender, System.EventArgs e)
		{
			bool isListSel = false;
			try
			{
				int selIndex = webList.SelectedIndices[0];
				isListSel=true;
			}
			catch (Exception)
			{
				isListSel=false;
			}

			if (isListSel==true)
			{
				contextmenuUpdateWeb.Enabled=true;
				contextmenuView.Enabled=true;
				contextmenuCloneWeb.Enabled=true;
				contextmenuRemoveWeb.Enabled=true;

			}
			else
			{

				contextmenuUpdateWeb.Enabled=false;
				contextmenuView.Enabled=false;
				contextmenuCloneWeb.Enabled=false;
				contextmenuRemoveWeb.Enabled=false;
			}


		}

        /// <summary>
        /// Same naming scheme as getUniqueFileName, applied to web names: the smallest n for which
        /// "&lt;s&gt;_clone_&lt;n&gt;" is unused.
        /// </summary>
        private string getUniqueWebName(string s)
        {
            bool fileWithThisNameExists = true;
            fileWithThisNameExists = false;

            for (int i = 0; i < Int32.MaxValue; i++)
            {
                fileWithThisNameExists = false;
                for (int j = 0; j < webNumberOfWebs; j++)
                {
                    if (((WebObj)webArrayList[j]).name == s + "_clone_" + i.ToString())
                    {
                        fileWithThisNameExists = true;
                    }
                }

                if (!(fileWithThisNameExists))
                {
                    return s + "_clone_" + i.ToString();
                }

            }

            return "";
        }

		/// <summary>
		/// Clones the selected web under a unique name after the edition-limit check.
		/// </summary>
		private void contextmenuCloneWeb_Click(object sender, System.EventArgs e)
		{


            if ((Version.version() == "smallbusiness") && (webNumberOfWebs >= 10))
            {
                MessageBox.Show(this, "This version can only monitor 10 webs", "Giraffe Error Message");
                return;
            }


            if ((Version.version() == "mediumbusiness") && (webNumberOfWebs >= 25))
            {
                MessageBox.Show(this, "This version can only monitor 25 webs", "Giraffe Error Message");

                return;
            }
			try
			{
				int selIndex = webList.SelectedIndices[0];
                // Copies name (made unique), URL, expected checksum and both alarm flags into a
                // new WebObj.
                WebObj newWeb = new WebObj(getUniqueWebName(((WebObj)webArrayList[selIndex]).name), ((WebObj)webArrayList[selIndex]).url, ((WebObj)webArrayList[selIndex]).expectedchksum, ((WebObj)webArrayList[selIndex]).alarmOnNotReachable, ((WebObj)webArrayList[selIndex]).alarmOnChksumChange);
				webArrayList.Add(newWeb);
				webNumberOfWebs++;

                string[] str = new string[4];
                str[0] = newWeb.ToString();
                str[1] = "Unknown";
                str[2] = "Unknown";
                str[3] = newWeb.expectedchksum.ToString();


                // Blanks both checksum columns when checksum alarms are off, matching how
                // mnuWebsAdd_Click builds rows.
                if (!newWeb.alarmOnChksumChange)
                {
                    str[3] = "";
                    str[2] = "";
                }


                ListViewItem item = new ListViewItem(str);



                webList.Items.Add(item);

                item.ImageIndex = 20;

                for (int i = 1; i < webList.Items.Count; i += 2)
                {

                    webList.Items[i].BackColor = System.Drawing.Color.BlanchedAlmond;

                }

                SendMessage(webList.Handle, 0x115, 7, 0);
revalidateDirList();
			}
			catch (Exception)
			{
				MessageBox.Show(this, "You must select a directory.", "Giraffe Error Message");

	
			}
		}

		/// <summary>
		/// Bulk web removal. The dialog gets the live list, and on OK the returned indices are
		/// removed from the ListView and model list from last to first.
		/// </summary>
		private void mnuWebsRemove_Click(object sender, System.EventArgs e)
		{
			RemoveWebForm form = new RemoveWebForm(webArrayList, webNumberOfWebs, webList);
			DialogResult dr = form.ShowDialog(this);
			if (dr == DialogResult.OK)
			{
				if (form.removeIndex.Length > 0)
				{
					for (int i = form.removeIndex.Length - 1; i >= 0; i--)
					{
						webList.Items.RemoveAt(form.removeIndex[i]);
						webArrayList.RemoveAt(form.removeIndex[i]);
						webNumberOfWebs --;
					}

				}

				redrawWebList();

			}
		}

		/// <summary>
		/// Fires on the automatic web-check schedule. It ensures arThread is running (errors
		/// ignored), then refreshes every web.
		/// </summary>
		private void timer5_Tick(object sender, System.EventArgs e)
		{
			
			try
			{
				if (arThread.IsAlive==false)
				{ 
					arThread.Start();
				}
			}
			catch (Exception){}
			
			updateWebStatusAll();
		}

		/// <summary>
		/// Converts between the timer's milliseconds and the dialog's seconds, as in the file
		/// manager. Settings are applied only on OK.
		/// </summary>
		private void mnuWebsManager_Click(object sender, System.EventArgs e)
		{
			WebManager form = new WebManager(timer5.Interval/1000, timer5.Enabled, webArrayList, webNumberOfWebs, webList);
			DialogResult dr = form.ShowDialog(this);
			if ((dr == DialogResult.OK))
			{
				timer5.Enabled = form.autoUpdateEnabled;
				timer5.Interval = form.updateInterval*1000;

			}
		}

		/// <summary>
		/// Same extension-based export as the file list, using the web generators. Unmatched
		/// extensions write nothing.
		/// </summary>
		private void contextmenuWebExport_Click(object sender, System.EventArgs e)
		{
			saveFileDialog1.FileName = "webStatus";
			if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				if (saveFileDialog1.FileName.EndsWith(".html"))
				{
					HtmlGenerator.generateWebHtml(saveFileDialog1.FileName, webList);
				}
				else if (saveFileDialog1.FileName.EndsWith(".skv"))
				{
					CsvGenerator.generateWebCsv(saveFileDialog1.FileName, webList);
				}
				else if (saveFileDialog1.FileName.EndsWith(".xml"))
				{
					XmlGenerator.generateWebXml(saveFileDialog1.FileName, webList);
				}
				else if (saveFileDialog1.FileName.EndsWith(".csv"))
				{
					CsvGenerator.generateWebCsv(saveFileDialog1.FileName, webList);
				}

			}
		}

		/// <summary>
		/// Passes the selected web's URL to Process.Start, which hands it to the shell to open with
		/// its default handler. A missing selection or a failed launch both show the "must select"
		/// message.
		/// </summary>
		private void contextmenuView_Click(object sender, System.EventArgs e)
		{
			try
			{
				int selIndex = webList.SelectedIndices[0];
				string url = ((WebObj)webArrayList[selIndex]).url;
				System.Diagnostics.Process.Start(url);
			}
			catch (Exception)
			{
				MessageBox.Show(this, "You must select a web.", "Giraffe Error Message");
			}
		}

		/// <summary>
		/// Enables Clone in the Nodes menu only when a tree node is selected. Reading
		/// SelectedNode.Index throws on null, and that exception means "nothing selected".
		/// </summary>
		private void mnuNodes_Popup(object sender, System.EventArgs e)
		{


            bool isSel = false;
            try
            {
                int selIndex = nodeTree.SelectedNode.Index;
                isSel = true;
            }
            catch (Exception) { isSel = false; }
            mnuNodesClone.Enabled = isSel;
		}

		/// <summary>
		/// Same selection test for the process tree, controlling only the Clone item.
		/// </summary>
		private void mnuProcesses_Popup(object sender, System.EventArgs e)
		{

            bool isSel = false;
            try
            {
                int selIndex = processTree.SelectedNode.Index;
                isSel = true;
            }
            catch (Exception) { isSel = false; }
            mnuProcessesClone.Enabled = isSel;



		}

		/// <summary>
		/// Same selection test for the directory list, using the exception from SelectedIndices[0]
		/// on an empty selection.
		/// </summary>
		private void mnuDirectories_Popup(object sender, System.EventArgs e)
		{

    
            bool isSel = false;
            try
            {
                int selIndex = dirList.SelectedIndices[0];
                isSel = true;
            }
            catch (Exception) { isSel = false; }
            mnuDirectoriesClone.Enabled = isSel;

		}

		/// <summary>
		/// Enables Clone in the Files menu only while a file row is selected.
		/// </summary>
		private void mnuFiles_Popup(object sender, System.EventArgs e)
		{
    
            bool isSel = false;
            try
            {
                int selIndex = fileList.SelectedIndices[0];
                isSel = true;
            }
            catch (Exception) { isSel = false; }
            mnuFilesClone.Enabled = isSel;
		}

		/// <summary>
		/// Enables Clone in the Webs menu only while a web row is selected.
		/// </summary>
		private void mnuWebs_Popup(object sender, System.EventArgs e)
		{
   
            bool isSel = false;
            try
            {
                int selIndex = webList.SelectedIndices[0];
                isSel = true;
            }
            catch (Exception) { isSel = false; }
            mnuWebsClone.Enabled = isSel;
		}
	}
}

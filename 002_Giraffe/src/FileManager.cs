using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public class FileManager : Form
	{
		public bool autoEnabled;
		public int interval;
		public FileManager(int interval, bool enabled, ListView fileList, ArrayList fileArrayList) { }
	}
}

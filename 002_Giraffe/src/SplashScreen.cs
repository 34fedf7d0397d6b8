using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public class SplashScreen
	{
		public void splash() { }
	}
}

using System;

namespace Giraffe
{
	/// <summary>
	/// Summary description for Version.
	/// </summary>
	public class Version
	{
		public Version()
		{

		}

		public static string version()
		{
			return "demo";
		}

	}
}

/*
 * Checks that a string is a dotted address of exactly four decimal parts, each from 0 to 255, with
 * a first part other than 0.
 */
using System;

namespace Giraffe
{
	public class IPValidator
	{
		public IPValidator()
		{
		}
		
		public static bool validate(string ip)
		{
			char[] splitChars = {'.'};
			string[] outStr = ip.Split(splitChars, 10);
			if(outStr.Length != 4)
				return false;
			int ii = -1;
			
			for(int i=0; i<4; i++)
			{
				try
				{
					ii = int.Parse(outStr[i]);
				}
				catch(Exception)
				{
					return false;
				}
				
				if(ii < 0 | ii > 255)
				{
					return false;
				}
				if(i==0 & ii == 0)
				{
					return false;
				}
			}
			return true;
		}
	}
}

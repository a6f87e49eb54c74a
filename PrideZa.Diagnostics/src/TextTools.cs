using System;

namespace PrideZa.Diagnostics
{
	public static class TextTools
	{
		public static string FormatData(Version ver)
		{
			return ver.Major.ToString() + "." + ver.Minor.ToString() + "." + ver.Build.ToString() + "." + string.Format("{0:0000}", ver.Revision);
		}
	}
}

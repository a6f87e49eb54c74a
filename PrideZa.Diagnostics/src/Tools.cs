/*
 * AttachDebugger takes a system variable name and returns without doing anything.
 */
namespace PrideZa.Diagnostics
{
	public static class Tools
	{
		public static void AttachDebugger(string sysVariableName)
		{
		}
	}
}

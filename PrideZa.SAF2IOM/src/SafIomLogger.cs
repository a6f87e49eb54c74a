using PrideZa.Diagnostics.PluginAdapter;
using PrideZa.Plugin;
using System;

namespace PrideZa.SAF2IOM
{
	/// <summary>
	/// The logger of the SAF import, on the diagnostics.
	/// </summary>
	public static class SafIomLogger
	{
		private static readonly Lazy<IPluginLogger> Logger = new Lazy<IPluginLogger>(() => PluginLogger.GetPluginLogger("SAF2IOM"));

		public static IPluginLogger GetLogger() => Logger.Value;
	}
}

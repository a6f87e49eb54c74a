using System;
using System.Diagnostics;
using System.Threading;
using PrideZa.Diagnostics.Internal;
using PrideZa.FileLocking;

namespace VeltaLio.Tests
{
	/// <summary>
	/// The other process of the cross-process tests: "lock PATH TIMEOUT HOLD" takes the file lock,
	/// prints "locked", holds it for HOLD ms; the code's timeout exception is printed as "timeout".
	/// "session DIR" prints the diagnostics' session id, kept under DIR as local application data.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args[0] == "session")
			{
				Environment.SetEnvironmentVariable("XDG_DATA_HOME", args[1]);
				Console.WriteLine(new SessionIdProvider(new SessionFileStore()).GetSessionId());
				return 0;
			}

			try
			{
				using (new LockFileBasedOnFileExistence(args[1], int.Parse(args[2])))
				{
					Console.WriteLine("locked");
					Thread.Sleep(int.Parse(args[3]));
				}
				return 0;
			}
			catch (ApplicationException ex)
			{
				Console.WriteLine("timeout: " + ex.Message);
				return 1;
			}
		}

		/// <summary>Starts this assembly as another process under the same runtime.</summary>
		public static Process Start(params string[] args)
		{
			string exe = new Uri(typeof(Program).Assembly.CodeBase).LocalPath;
			bool mono = Type.GetType("Mono.Runtime") != null;
			var info = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\"")))
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
			};
			return Process.Start(info);
		}
	}
}

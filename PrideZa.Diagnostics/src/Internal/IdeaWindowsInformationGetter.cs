/*
 * Collects machine facts as string tags keyed by shared constant names: memory sizes in bytes plus
 * a load percentage, and on Windows the GUI object counts for this process and its session. The
 * platform is decided once in a static field. Windows uses native calls, other systems read
 * /proc/meminfo, and a system with neither yields an empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Reads memory and GUI object counts from kernel32 and user32 on Windows; elsewhere memory
	/// comes from /proc/meminfo and there are no GUI object counts.
	/// </summary>
	public class IdeaWindowsInformationGetter : IIdeaWindowsInformationGetter
	{
		private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

		private const uint GR_GDIOBJECTS = 0;
		private const uint GR_USEROBJECTS = 1;
		/// <summary>
		/// Passed to GetGuiResources in place of a process handle; its counts fill the session
		/// tags.
		/// </summary>
		private static readonly IntPtr GR_GLOBAL = new IntPtr(-2);

		/// <summary>
		/// Sequential layout keeps the fields in the native order that the kernel32 call fills, so
		/// reordering or adding fields breaks the read.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct MEMORYSTATUSEX
		{
			public uint dwLength;
			public uint dwMemoryLoad;
			public ulong ullTotalPhys;
			public ulong ullAvailPhys;
			public ulong ullTotalPageFile;
			public ulong ullAvailPageFile;
			public ulong ullTotalVirtual;
			public ulong ullAvailVirtual;
			public ulong ullAvailExtendedVirtual;
		}

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool GlobalMemoryStatusEx(ref MEMORYSTATUSEX lpBuffer);

		[DllImport("user32.dll")]
		private static extern uint GetGuiResources(IntPtr hProcess, uint uiFlags);

		/// <summary>
		/// Returns the runtime's OS description on every platform, not only on Windows.
		/// </summary>
		public string GetWindowsVersion()
		{
			return Environment.OSVersion.VersionString;
		}

		public Dictionary<string, string> GetMemoryTags()
		{
			ulong totalPhys, availPhys, totalSwap, availSwap;
			if (IsWindows)
			{
				// dwLength must hold the struct's size before the call. If the call fails, no
				// memory tags are returned at all.
				var status = new MEMORYSTATUSEX { dwLength = (uint)Marshal.SizeOf(typeof(MEMORYSTATUSEX)) };
				if (!GlobalMemoryStatusEx(ref status))
					return new Dictionary<string, string>();
				(totalPhys, availPhys, totalSwap, availSwap) = (status.ullTotalPhys, status.ullAvailPhys, status.ullTotalPageFile, status.ullAvailPageFile);
			}
			else if (File.Exists("/proc/meminfo"))
			{
				// Lines such as "MemTotal:       16318200 kB"
				var info = new Dictionary<string, ulong>();
				foreach (string line in File.ReadAllLines("/proc/meminfo"))
				{
					// "MemTotal:       16318200 kB" splits into MemTotal, 16318200 and kB, and is
					// stored as 16318200 × 1024 = 16709836800 bytes. Lines whose second part is
					// not a number are skipped.
					string[] parts = line.Split(new[] { ':', ' ' }, StringSplitOptions.RemoveEmptyEntries);
					if (parts.Length >= 2 && ulong.TryParse(parts[1], out ulong kiloBytes))
						info[parts[0]] = kiloBytes * 1024;
				}
				// A key that is absent leaves its value at 0.
				info.TryGetValue("MemTotal", out totalPhys);
				info.TryGetValue("MemAvailable", out availPhys);
				info.TryGetValue("SwapTotal", out totalSwap);
				info.TryGetValue("SwapFree", out availSwap);
			}
			else
			{
				return new Dictionary<string, string>();
			}

			// The load uses integer arithmetic: a total of 16000 with 4000 available gives 100 -
			// 400000 / 16000 = 75. A zero total reports 0 rather than dividing by zero.
			return new Dictionary<string, string>
			{
				[Constants.IdeaTotalPhysicalMemorySentryTagName] = totalPhys.ToString(CultureInfo.InvariantCulture),
				[Constants.IdeaAvailablePhysicalMemorySentryTagName] = availPhys.ToString(CultureInfo.InvariantCulture),
				[Constants.IdeaTotalPageFileSentryTagName] = totalSwap.ToString(CultureInfo.InvariantCulture),
				[Constants.IdeaAvailablePageFileMemorySentryTagName] = availSwap.ToString(CultureInfo.InvariantCulture),
				[Constants.IdeaMemoryLoadPercentageSentryTagName] = (totalPhys == 0 ? 0 : 100 - availPhys * 100 / totalPhys).ToString(CultureInfo.InvariantCulture),
			};
		}

		public Dictionary<string, string> GetGuiObjectTags()
		{
			var tags = new Dictionary<string, string>();
			if (IsWindows)
			{
				IntPtr process = Process.GetCurrentProcess().Handle;
				tags[Constants.IdeaProcessGDIObjectSentryTagName] = GetGuiResources(process, GR_GDIOBJECTS).ToString(CultureInfo.InvariantCulture);
				tags[Constants.IdeaProcessUserObjectSentryTagName] = GetGuiResources(process, GR_USEROBJECTS).ToString(CultureInfo.InvariantCulture);
				tags[Constants.IdeaSessionGDIObjectSentryTagName] = GetGuiResources(GR_GLOBAL, GR_GDIOBJECTS).ToString(CultureInfo.InvariantCulture);
				tags[Constants.IdeaSessionUserObjectSentryTagName] = GetGuiResources(GR_GLOBAL, GR_USEROBJECTS).ToString(CultureInfo.InvariantCulture);
			}

			return tags;
		}
	}
}

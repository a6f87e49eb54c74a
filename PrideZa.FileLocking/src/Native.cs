using Microsoft.Win32.SafeHandles;
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace PrideZa.FileLocking
{
	/// <summary>
	/// Exclusive file opening: kernel32's CreateFile on Windows; on other systems (Mono) a file
	/// held under flock, because a share mode does not exclude another process there.
	/// </summary>
	internal static class Native
	{
		public const int ERROR_ACCESS_DENIED = 5;
		public const int ERROR_SHARING_VIOLATION = 32;

		private const int EACCES = 13;
		private const int EWOULDBLOCK = 11;
		private const int LOCK_EX = 2;
		private const int LOCK_NB = 4;

		private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

		[Flags]
		public enum FileAccess : uint
		{
			GenericRead = 0x80000000,
			GenericWrite = 0x40000000
		}

		public enum FileShare : uint
		{
			NoShare = 0
		}

		public enum FileCreationDisposition : uint
		{
			CreateAlways = 2
		}

		[Flags]
		public enum FileFlagsAndAttributes : uint
		{
			AttributeTemporary = 0x100,
			FlagDeleteOnClose = 0x04000000
		}

		/// <summary>
		/// Opens the file exclusively, or returns an invalid handle; <see cref="GetLastError"/> then tells why.
		/// Outside Windows the file is truncated and locked, and it stays on disk when closed: deleting it
		/// while locked would let the next process lock a new file of the same name.
		/// </summary>
		public static IntPtr CreateFile(string fileName, FileAccess access, FileShare share, IntPtr securityAttributes,
			FileCreationDisposition creationDisposition, FileFlagsAndAttributes flagsAndAttributes, IntPtr templateFile)
		{
			if (IsWindows)
			{
				return CreateFileW(fileName, access, share, securityAttributes, creationDisposition, flagsAndAttributes, templateFile);
			}

			var stream = new FileStream(fileName, FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
			if (!TryLock(stream.SafeFileHandle))
			{
				stream.Dispose();
				return new IntPtr(-1);
			}

			stream.SetLength(0);
			// The caller's SafeFileHandle owns the open file from here on.
			IntPtr handle = stream.SafeFileHandle.DangerousGetHandle();
			stream.SafeFileHandle.SetHandleAsInvalid();
			GC.SuppressFinalize(stream);
			return handle;
		}

		/// <summary>
		/// The error of the last failed call, as a Win32 error code.
		/// </summary>
		public static int GetLastError()
		{
			int error = Marshal.GetLastWin32Error();
			if (IsWindows)
			{
				return error;
			}

			return error == EWOULDBLOCK ? ERROR_SHARING_VIOLATION : error == EACCES ? ERROR_ACCESS_DENIED : error;
		}

		/// <summary>
		/// Takes the cross-process lock on an open file without waiting. On Windows the share mode of
		/// the open already excludes other processes.
		/// </summary>
		public static bool TryLock(SafeFileHandle handle)
		{
			return IsWindows || flock(handle.DangerousGetHandle().ToInt32(), LOCK_EX | LOCK_NB) == 0;
		}

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern IntPtr CreateFileW(string fileName, FileAccess access, FileShare share, IntPtr securityAttributes,
			FileCreationDisposition creationDisposition, FileFlagsAndAttributes flagsAndAttributes, IntPtr templateFile);

		[DllImport("libc", SetLastError = true)]
		private static extern int flock(int fd, int operation);
	}
}

/*
 * Holds a cross-process lock by keeping one file open exclusively for as long as the object lives.
 * Every constructor funnels into the main one, which validates its arguments, fixes the full path
 * and calls Lock, so a finished instance always holds the lock. Lock calls CreateFileSafe in a
 * loop, retrying every 2 ms on a sharing violation or a short-lived access denial until the
 * timeout passes, and throws on any other error. The valid handle is stored in the handle field,
 * and Dispose closes it, which frees the file for other processes.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace PrideZa.FileLocking
{

	/// <summary>
	/// Represents an exclusive lock on a file.
	/// </summary>
	public class LockFileBasedOnFileExistence : IDisposable
	{
		private readonly string _path;

		/// <summary>
		/// Milliseconds, where -1 means no limit; the constructor rejects anything below -1.
		/// </summary>
		private readonly int _timeout;

		/// <summary>
		/// Optional; every log call checks it for null first, so null simply turns logging off.
		/// </summary>
		private Action<string> _logger;

		/// <summary>
		/// Initializes a new instance of the <see cref="LockFileBasedOnFileExistence" /> class.
		/// </summary>
		/// <param name="path">The path of the lock file.</param>
		/// <param name="timeout">The timeout in milliseconds to wait or -1 to wait indefinitely.</param>
		/// <param name="logger">The logger if provided</param>
		/// <exception cref="System.ArgumentNullException">The path is null.</exception>
		/// <exception cref="System.ArgumentException">The timeout is negative and it is not equal to -1.</exception>
		public LockFileBasedOnFileExistence(string path, int timeout, Action<string> logger = null)
		{
			_logger = logger;
			// Checked before Path.GetFullPath, which would otherwise fail with its own exception
			// for null.
			if(path == null) throw new ArgumentNullException("path");
			if(timeout < -1) throw new ArgumentException("Timeout cannot negative value other than -1.", "timeout");

			// Resolved once, so a later change of the current directory cannot change which file
			// is locked.
			_path = Path.GetFullPath(path);
			_timeout = timeout;

			// Lock runs inside the constructor, so construction either returns an owner of the
			// lock or throws.
			Lock();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LockFileBasedOnFileExistence" /> class.
		/// </summary>
		/// <param name="path">The path of the lock file.</param>
		/// <param name="timeout">The timeout in milliseconds to wait or -1 to wait indefinitely.</param>
		/// <exception cref="System.ArgumentNullException">The path is null.</exception>
		/// <exception cref="System.ArgumentException">The timeout is negative and it is not equal to -1.</exception>
		public LockFileBasedOnFileExistence(string path, TimeSpan timeout) : this(path, (int)timeout.TotalMilliseconds) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="LockFileBasedOnFileExistence" /> class.
		/// </summary>
		/// <param name="path">The path of the lock file.</param>
		/// <exception cref="System.ArgumentNullException">The path is null.</exception>
		public LockFileBasedOnFileExistence(string path) : this(path, -1) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="LockFileBasedOnFileExistence" /> class.
		/// </summary>
		/// <param name="path">The path of the lock file.</param>
		/// <param name="logger">The logger if provided</param>
		/// <exception cref="System.ArgumentNullException">The path is null.</exception>
		/// <exception cref="System.ArgumentException">The timeout is negative and it is not equal to -1.</exception>
		public LockFileBasedOnFileExistence(string path, Action<string> logger) : this(path, -1, logger) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="LockFileBasedOnFileExistence" /> class.
		/// </summary>
		/// <param name="path">The path of the lock file.</param>
		/// <param name="timeout">The timeout in milliseconds to wait or -1 to wait indefinitely.</param>
		/// <param name="logger">The logger if provided</param>
		/// <exception cref="System.ArgumentNullException">The path is null.</exception>
		/// <exception cref="System.ArgumentException">The timeout is negative and it is not equal to -1.</exception>
		public LockFileBasedOnFileExistence(string path, TimeSpan timeout, Action<string> logger) : this(path, (int)timeout.TotalMilliseconds, logger) { }


		/// <summary>
		/// SafeFileHandle that holds the lock.
		/// </summary>
		private SafeFileHandle handle;

		/// <summary>
		/// Releases the lock.
		/// </summary>
		public void Dispose()
		{

			if (_logger != null)
			{
				_logger("Dispose called");
			}

			// The handle stays null if Lock threw. Closing it ends the exclusive open, so another
			// process's CreateFile can succeed.
			if (handle != null)
				handle.Dispose();
		}

		/// <summary>
		/// Acquires the exclusive lock on the file, or fails.
		/// </summary>
		private void Lock()
		{
			if (_logger != null)
			{
				_logger("Lock started");
			}


			// TickCount wraps, but unchecked int subtraction still gives elapsed time across a
			// wrap; e.g. start int.MaxValue - 10 and now int.MinValue + 5 give 16.
			int startTime = Environment.TickCount;
			// Starting at startTime gives access denied a 100 ms grace period at the start too.
			int lastSharingViolationTime = startTime;
			while (true)
			{
				var result = CreateFileSafe();
				// Read at once: the logger's own calls may change the last error.
				int lastWin32Error = Native.GetLastError();

				if(_logger != null)
				{
					_logger("OpenCreate File Safe");
				}

				if (!result.IsInvalid)
				{
					// file opened or created -> we have the lock
					handle = result;
					if (_logger != null)
					{
						_logger("Handle valid");
					}
					return;
				}
				else
				{
					if (_logger != null)
					{
						_logger("Handle invalid");
					}
				}



				// failed to lock -> examine reason
				if (_logger != null)
				{
					_logger("Error " + lastWin32Error);
				}


				int currentTickCount = Environment.TickCount;
				bool shouldReport = true;
				switch (lastWin32Error)
				{
					case Native.ERROR_ACCESS_DENIED:
						// Access denied is retried only within 100 ms of the latest sharing
						// violation; e.g. violation at tick 1000, denied at 1060 is retried,
						// denied at 1150 is thrown.
						if (currentTickCount - lastSharingViolationTime < 100)
						{
							if (_logger != null)
							{
								_logger("Access Denied, Don't report error for now");
							}


							// retry until a short delay expires before reporting the error
							shouldReport = false;
						}

						break;

					// Another handle holds the file open; this case never throws by itself, so
					// only the timeout check can end the wait.
					case Native.ERROR_SHARING_VIOLATION:
						shouldReport = false;
						// don't report an error while file is being used by another process
						if (_logger != null)
						{
							_logger("Sharing Violation, Don't report error for now");
						}

						// Moving this mark forward extends the access-denied grace window after
						// each violation.
						lastSharingViolationTime = currentTickCount;
						break;
				}

				// Reached for every other error code, and for access denied outside the window,
				// regardless of the timeout.
				if (shouldReport)
				{
					// unexpected error -> abort
					var ex = new Win32Exception(lastWin32Error, String.Format("An WIN32 error {0} occurred when trying to acquire file lock.", lastWin32Error));
					if (_logger != null)
					{
						_logger("Error reported with code " + lastWin32Error);
					}

					// Lets callers read the error code and path without parsing the message.
					ex.Data.Add("WIN32Error", lastWin32Error);
					ex.Data.Add("LockFilePath", _path);
					throw ex;
				}

				// check timeout
				if (_timeout != -1 && currentTickCount - startTime > _timeout)
				{
					var ex = new ApplicationException("Could not acquire the file lock in time.");
					if (_logger != null)

					{
						_logger("Timeout error");
					}

					ex.Data.Add("Timeout", _timeout);
					ex.Data.Add("WaitingTime", currentTickCount - startTime);
					throw ex;
				}

				// wait a little before retrying
				Thread.Sleep(2);
			}
		}

		/// <summary>
		/// Creates the file with exclusive access.
		/// </summary>
		/// <returns>A SafeFileHandle to the created file (or invalid file handle).</returns>
		private SafeFileHandle CreateFileSafe()
		{
#pragma warning disable 612
			// Read/write access with no sharing makes any other open fail while this handle lives,
			// and CreateAlways creates the file or truncates an existing one. Passing true makes
			// the SafeFileHandle own and close the raw handle. Failure returns an invalid handle
			// rather than throwing, so Lock checks IsInvalid and reads the last Win32 error.
			var result = new SafeFileHandle(
				Native.CreateFile(_path,
					   Native.FileAccess.GenericRead | Native.FileAccess.GenericWrite,
					   Native.FileShare.NoShare,
					   IntPtr.Zero,
					   Native.FileCreationDisposition.CreateAlways,
					   Native.FileFlagsAndAttributes.AttributeTemporary | Native.FileFlagsAndAttributes.FlagDeleteOnClose,


					   IntPtr.Zero),
				true);
#pragma warning restore 612
			return result;
		}
	}
}

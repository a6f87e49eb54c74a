/*
 * Checks two forms of exclusive file access. A lock file held in this process must make a helper
 * process time out and exit with 1, and once it is disposed, a second helper must acquire it. An
 * exclusive stream open on one thread must block a second opener until the first is disposed,
 * after which the second opener sees the single byte the first wrote.
 */
using System;
using System.IO;
using PrideZa.FileLocking;
using Xunit;

namespace VeltaLio.Tests
{
	public class FileLockingTests
	{
		[Fact]
		public void LockExcludesAnotherProcessUntilDisposed()
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".lock");
			var held = new LockFileBasedOnFileExistence(path, 1000);

			var waiting = Program.Start("lock", path, "300", "0");
			Assert.True(waiting.WaitForExit(20000));
			Assert.Equal("timeout: Could not acquire the file lock in time.", waiting.StandardOutput.ReadToEnd().Trim());
			Assert.Equal(1, waiting.ExitCode);

			held.Dispose();
			var next = Program.Start("lock", path, "5000", "0");
			Assert.True(next.WaitForExit(20000));
			Assert.Equal("locked", next.StandardOutput.ReadToEnd().Trim());
		}

		[Fact]
		public void ExclusiveStreamWaitsForTheOtherHolder()
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
			var first = new ExclusiveFileStream(path, FileMode.OpenOrCreate, FileOptions.None);
			var second = System.Threading.Tasks.Task.Run(() =>
			{
				using (var stream = new ExclusiveFileStream(path, FileMode.OpenOrCreate, FileOptions.None))
					return stream.Length;
			});

			// Still unfinished after 300 ms shows that the second opener is waiting on the first.
			Assert.False(second.Wait(300));
			first.WriteByte(1);
			first.Dispose();
			Assert.True(second.Wait(5000));
			Assert.Equal(1, second.Result);
		}
	}
}

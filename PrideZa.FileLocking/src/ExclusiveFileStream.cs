using System.IO;
using System.Threading;

namespace PrideZa.FileLocking
{
	/// <summary>
	/// A read/write file stream that no other stream, in this or another process, has open at the
	/// same time: the constructor waits until it gets the file exclusively.
	/// </summary>
	public class ExclusiveFileStream : Stream
	{
		private readonly FileStream _stream;

		public ExclusiveFileStream(string path, FileMode mode, FileOptions options)
		{
			while (true)
			{
				try
				{
					var stream = new FileStream(path, mode, FileAccess.ReadWrite, FileShare.None, 4096, options);
					if (Native.TryLock(stream.SafeFileHandle))
					{
						_stream = stream;
						return;
					}

					stream.Dispose();
				}
				catch (IOException ex) when ((ex.HResult & 0xFFFF) == Native.ERROR_SHARING_VIOLATION)
				{
					// held by another stream: wait and retry
				}

				Thread.Sleep(10);
			}
		}

		public override bool CanRead => _stream.CanRead;

		public override bool CanSeek => _stream.CanSeek;

		public override bool CanWrite => _stream.CanWrite;

		public override long Length => _stream.Length;

		public override long Position
		{
			get => _stream.Position;
			set => _stream.Position = value;
		}

		public override void Flush() => _stream.Flush();

		public override int Read(byte[] buffer, int offset, int count) => _stream.Read(buffer, offset, count);

		public override long Seek(long offset, SeekOrigin origin) => _stream.Seek(offset, origin);

		public override void SetLength(long value) => _stream.SetLength(value);

		public override void Write(byte[] buffer, int offset, int count) => _stream.Write(buffer, offset, count);

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_stream.Dispose();
			}

			base.Dispose(disposing);
		}
	}
}

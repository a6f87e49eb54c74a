using System.IO;
using System.IO.Compression;

namespace PrideZa.SAF2IOM
{
	/// <summary>
	/// Refuses a stream that is not an Excel workbook package (.xlsx) before the SAF import reads it.
	/// </summary>
	internal static class SafPackageGuard
	{
		public static void ThrowIfUnreadable(Stream safStream)
		{
			long start = safStream.Position;
			bool isWorkbook;
			try
			{
				using (var package = new ZipArchive(safStream, ZipArchiveMode.Read, true))
				{
					isWorkbook = package.GetEntry("xl/workbook.xml") != null;
				}
			}
			catch (InvalidDataException)
			{
				isWorkbook = false;
			}
			finally
			{
				safStream.Position = start;
			}

			if (!isWorkbook)
			{
				throw new InvalidDataException("The SAF file is not a readable Excel workbook (.xlsx).");
			}
		}
	}
}

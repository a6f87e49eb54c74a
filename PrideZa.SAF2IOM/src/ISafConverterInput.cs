using SyneLin.OpenModel;
using System.IO;

namespace PrideZa.SAF2IOM
{
	/// <summary>
	/// What SAF2IOMConverter converts: the SAF workbook, the design code, and the persistence of an earlier conversion.
	/// </summary>
	public interface ISafConverterInput
	{
		CountryCode CountryCode { get; }

		Stream GetSafStream();

		bool PersistenceExists();

		/// <summary>
		/// The persistence to read, or (forWriting) to write anew; the converter disposes the stream it gets.
		/// </summary>
		Stream GetPersistenceStream(bool forWriting);
	}
}

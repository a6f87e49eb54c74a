using SyneLin.OpenModel;
using System.IO;

namespace PrideZa.SAF2IOM.ContentConverter.Inputs
{
	/// <summary>
	/// Converter input on streams: an empty persistence stream means no earlier conversion.
	/// </summary>
	public class SafConvertInput : ISafConverterInput
	{
		private readonly Stream _safStream;
		private readonly Stream _persistenceStream;

		public SafConvertInput(CountryCode countryCode, Stream safStream, Stream persistenceStream)
		{
			CountryCode = countryCode;
			_safStream = safStream;
			_persistenceStream = persistenceStream;
		}

		public CountryCode CountryCode { get; }

		public Stream GetSafStream() => _safStream;

		public bool PersistenceExists() => _persistenceStream.Length > 0;

		/// <summary>
		/// For reading, a copy, so that the stream stays open to be written.
		/// </summary>
		public Stream GetPersistenceStream(bool forWriting)
		{
			_persistenceStream.Position = 0;
			if (forWriting)
			{
				_persistenceStream.SetLength(0);
				return _persistenceStream;
			}

			var copy = new MemoryStream();
			_persistenceStream.CopyTo(copy);
			copy.Position = 0;
			return copy;
		}
	}
}

// Stand-in for the vendor's public interfaces: a store of blobs (streams) by content id.
using System.Collections.Generic;
using System.IO;

namespace PrideZa.Public
{
	public interface IBlobStorage
	{
		void Init(string basePath);

		void Write(Stream content, string contentId);

		Stream Read(string contentId);

		bool Exist(string contentId);

		void Delete(string contentId);

		IReadOnlyCollection<string> GetEntries();
	}
}

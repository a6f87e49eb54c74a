// Stand-in for the vendor's public interfaces: hands out blob stores by name.
namespace PrideZa.Public
{
	public interface IBlobStorageProvider
	{
		IBlobStorage GetBlobStorage(string blobStorageName);

		void RefreshBlobStorage(string blobStorageName);

		void Commit(string blobStorageName);

		void CleanBlobStorages();

		void DeleteBlobStorage(string blobStorageName);
	}
}

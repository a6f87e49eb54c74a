/*
 * Routes blob storage requests by name. The transfer name always gets the shared in-memory store,
 * and every other name goes to the wrapped provider. Refresh, commit and delete do nothing for the
 * transfer store. When no other provider was given, any other name throws
 * InvalidOperationException.
 */
using System;

using PrideZa.Public;

namespace PrideZa.Plugin.Grpc
{
	internal sealed class ResultsTransferBlobStorageProvider : IBlobStorageProvider
	{
		private const string ResultsTransferStorageName = "PrideZa.ResultsTransfer";

		private readonly ResultsTransferStorage results;
		private readonly IBlobStorageProvider others;

		public ResultsTransferBlobStorageProvider(ResultsTransferStorage results, IBlobStorageProvider others)
		{
			this.results = results;
			this.others = others;
		}

		public IBlobStorage GetBlobStorage(string blobStorageName) => blobStorageName == ResultsTransferStorageName
			? results
			: Others(blobStorageName).GetBlobStorage(blobStorageName);

		public void RefreshBlobStorage(string blobStorageName)
		{
			if (blobStorageName != ResultsTransferStorageName)
			{
				Others(blobStorageName).RefreshBlobStorage(blobStorageName);
			}
		}

		public void Commit(string blobStorageName)
		{
			if (blobStorageName != ResultsTransferStorageName)
			{
				Others(blobStorageName).Commit(blobStorageName);
			}
		}

		/// <summary>
		/// Cleaning reaches only the other stores. With no other provider it does nothing, and the
		/// in-memory results are left as they are.
		/// </summary>
		public void CleanBlobStorages() => others?.CleanBlobStorages();

		public void DeleteBlobStorage(string blobStorageName)
		{
			if (blobStorageName != ResultsTransferStorageName)
			{
				Others(blobStorageName).DeleteBlobStorage(blobStorageName);
			}
		}

		private IBlobStorageProvider Others(string blobStorageName)
			=> others ?? throw new InvalidOperationException($"The server has no blob storage {blobStorageName}.");
	}
}

/*
 * Holds calculation results in memory as byte arrays keyed by content id, with a linked list
 * tracking insertion order so that only the newest MostKept stay. Every public member takes the
 * same lock, so the map and the order list always change together. Read removes the entry it
 * returns, so each result can be fetched once.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PrideZa.Plugin.Grpc
{
	internal sealed class ResultsTransferStorage : PrideZa.Public.IBlobStorage
	{
		internal const int MostKept = 4;

		private readonly object sync = new object();
		private readonly Dictionary<string, byte[]> results = new Dictionary<string, byte[]>();
		private readonly LinkedList<string> order = new LinkedList<string>();

		public void Put(string contentId, byte[] content)
		{
			lock (sync)
			{
				// Putting an existing id again moves it to the newest end, so the order list never
				// holds the same id twice.
				if (results.ContainsKey(contentId))
				{
					order.Remove(contentId);
				}

				results[contentId] = content;
				order.AddLast(contentId);
				// With four kept, a fifth new id evicts the oldest id from both collections.
				while (order.Count > MostKept)
				{
					results.Remove(order.First.Value);
					order.RemoveFirst();
				}
			}
		}

		public Stream Read(string contentId)
		{
			lock (sync)
			{
				if (!results.TryGetValue(contentId, out byte[] content))
				{
					throw new KeyNotFoundException($"There are no results {contentId}; they are read once, and only the newest {MostKept} are kept.");
				}

				// The entry is removed before returning, so a second Read of the same id throws.
				results.Remove(contentId);
				order.Remove(contentId);
				return new MemoryStream(content, false);
			}
		}

		public bool Exist(string contentId)
		{
			lock (sync)
			{
				return results.ContainsKey(contentId);
			}
		}

		public void Delete(string contentId)
		{
			lock (sync)
			{
				results.Remove(contentId);
				order.Remove(contentId);
			}
		}

		public IReadOnlyCollection<string> GetEntries()
		{
			lock (sync)
			{
				return new List<string>(order);
			}
		}

		public void Init(string basePath)
		{
		}

		public void Write(Stream content, string contentId)
		{
			using (MemoryStream buffer = new MemoryStream())
			{
				content.CopyTo(buffer);
				Put(contentId, buffer.ToArray());
			}
		}
	}
}

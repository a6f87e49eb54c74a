/*
 * Object restorer that rejects every restore request by throwing NotSupportedException.
 */
using PrideZa.BimApi;
using PrideZa.BimImporter.Persistence;
using System;

namespace PrideZa.SAF2IOM
{
	class ObjectRestorer : IObjectRestorer
	{
		public IIdeaPersistentObject Restore(IIdeaPersistenceToken token)
		{
			throw new NotSupportedException("Restoring of objects is not supported.");
		}
	}
}

/*
 * Persistence token that pairs a token object type with the GUID of a SAF object.
 */
using PrideZa.BimImporter.Persistence;
using System;

namespace PrideZa.SAF2IOM
{
	public class PersistenceToken : AbstractPersistenceToken
	{
		public PersistenceToken(TokenObjectType tokenType, Guid id) : base()
		{
			Type = tokenType;
			SafId = id;
		}

		public Guid SafId { get; set; }
	}
}

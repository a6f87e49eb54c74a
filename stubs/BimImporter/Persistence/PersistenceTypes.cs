// Stand-in for the vendor's BIM importer: persistence tokens, their object kinds, and what brings an object back from its token.
using PrideZa.BimApi;

namespace PrideZa.BimImporter.Persistence
{
	public abstract class AbstractPersistenceToken : IIdeaPersistenceToken
	{
		public TokenObjectType Type { get; set; }
	}

	public enum TokenObjectType
	{
		Node,
		Member,
		CrossSection,
		Material,
		LoadGroup,
		LoadCase,
	}

	public interface IObjectRestorer
	{
		IIdeaPersistentObject Restore(IIdeaPersistenceToken token);
	}
}

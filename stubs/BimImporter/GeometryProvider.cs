// Stand-in for the vendor's BIM importer: which members meet at a node.
using System.Collections.Generic;
using System.Linq;
using PrideZa.BimApi;
using PrideZa.Plugin;

namespace PrideZa.BimImporter
{
	public interface IGeometryProvider
	{
		IEnumerable<IIdeaMember1D> GetConnectedMembers(IIdeaNode node);
	}

	/// <summary>Members meet at the nodes they share.</summary>
	public class DefaultGeometryProvider : IGeometryProvider
	{
		private readonly ILookup<IIdeaNode, IIdeaMember1D> _members;

		public DefaultGeometryProvider(IPluginLogger logger, IIdeaModel model)
		{
			_members = model.GetMembers().SelectMany(m => m.Nodes.Distinct().Select(n => (Node: n, Member: m))).ToLookup(p => p.Node, p => p.Member);
			logger.LogDebug($"Geometry: {_members.Count} nodes.");
		}

		public IEnumerable<IIdeaMember1D> GetConnectedMembers(IIdeaNode node) => _members[node];
	}
}

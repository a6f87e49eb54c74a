// Stand-in for the vendor's intermediate model library: the nodes of an intermediate model tree.
using System.Collections.Generic;

namespace PrideZa.IntermediateModel.IRModel
{
	public interface ISIntermediate
	{
	}

	/// <summary>An object: its type name and its properties by name.</summary>
	public class SObject : ISIntermediate
	{
		public string TypeName { get; set; }

		public Dictionary<string, ISIntermediate> Properties { get; } = new Dictionary<string, ISIntermediate>();
	}

	public class SList : ISIntermediate
	{
		public List<ISIntermediate> Items { get; } = new List<ISIntermediate>();
	}

	public class SAttribute : ISIntermediate
	{
		public string LocalName { get; set; }
	}
}

// Stand-in for the Open Model library: a combination of load cases and other combinations, each with its coefficient.
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyneLin.OpenModel.Loading
{
	[XmlInclude(typeof(CombiInputEC))]
	public abstract class CombiInput : OpenElementId
	{
		public string Name { get; set; }

		public string Description { get; set; }

		public List<CombiItem> Items { get; set; } = new List<CombiItem>();
	}

	/// <summary>A combination by the Eurocode.</summary>
	public class CombiInputEC : CombiInput
	{
	}

	/// <summary>One load case, or one combination, of a combination.</summary>
	public class CombiItem : OpenElementId
	{
		public double Coeff { get; set; }

		public ReferenceElement LoadCase { get; set; }

		public ReferenceElement Combination { get; set; }
	}
}

// Stand-in for the Open Model library: a group of load cases with its partial and combination factors.
using System.Xml.Serialization;

namespace SyneLin.OpenModel.Loading
{
	[XmlInclude(typeof(LoadGroupEC))]
	public abstract class LoadGroup : OpenElementId
	{
		public string Name { get; set; }

		public Relation Relation { get; set; }

		public LoadGroupType GroupType { get; set; }

		public double GammaQ { get; set; }

		public double Dzeta { get; set; }

		public double GammaGInf { get; set; }

		public double GammaGSup { get; set; }
	}

	/// <summary>A load group by the Eurocode.</summary>
	public class LoadGroupEC : LoadGroup
	{
	}

	/// <summary>How the load cases of a group combine: a single case, any of them (Standard), one at a time (Exclusive), or all at once.</summary>
	public enum Relation
	{
		Single,
		Standard,
		Exclusive,
		Together,
	}

	public enum LoadGroupType
	{
		Permanent,
		Variable,
		Accidental,
	}
}

// Stand-in for the Open Model library: a grid of anchors into a concrete block.
namespace SyneLin.OpenModel.Connection
{
	public class AnchorGrid : FastenerGridBase
	{
		public bool ShearInThread { get; set; }

		public ReferenceElement BoltAssembly { get; set; }

		public ConcreteBlock ConcreteBlock { get; set; }

		public AnchorType AnchorType { get; set; }

		public double WasherSize { get; set; }

		public double AnchoringLength { get; set; }

		public double HookLength { get; set; }
	}

	/// <summary>How an anchor's end holds in the concrete: plain, with a washer plate, or bent into a hook.</summary>
	public enum AnchorType
	{
		Straight,
		Washer,
		Hook,
	}
}

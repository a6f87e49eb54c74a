// Stand-in for the Open Model library: a grid of bolts of one bolt assembly.
namespace SyneLin.OpenModel.Connection
{
	public class BoltGrid : FastenerGridBase
	{
		public bool ShearInThread { get; set; }

		public BoltShearType BoltInteraction { get; set; }

		public ReferenceElement BoltAssembly { get; set; }
	}

	public enum BoltShearType
	{
		Bearing,
	}
}

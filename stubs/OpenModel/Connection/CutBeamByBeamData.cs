// Stand-in for the Open Model library: a cut of one part of a connection by another, welded or not.
namespace SyneLin.OpenModel.Connection
{
	public class CutBeamByBeamData
	{
		public string Name { get; set; }

		public ReferenceElement ModifiedObject { get; set; }

		public ReferenceElement CuttingObject { get; set; }

		public bool IsWeld { get; set; }

		public double WeldThickness { get; set; }

		public WeldType WeldType { get; set; }

		public double Offset { get; set; }

		public CutMethod Method { get; set; }

		public bool ExtendBeforeCut { get; set; }

		public CutOrientation Orientation { get; set; }

		public DistanceComparison PlaneOnCuttingObject { get; set; }

		public CutPart CutPart { get; set; }
	}
}

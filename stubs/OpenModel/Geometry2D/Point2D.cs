// Stand-in for the Open Model library: a point in the plane of a region.
namespace SyneLin.OpenModel.Geometry2D
{
	public class Point2D
	{
		public double X { get; set; }

		public double Y { get; set; }
	}
}

// Stand-in for the Open Model library: a planar polyline of line and arc segments.
using System.Collections.Generic;

namespace SyneLin.OpenModel.Geometry2D
{
	public class PolyLine2D
	{
		public Point2D StartPoint { get; set; }

		public List<Segment2D> Segments { get; set; } = new List<Segment2D>();
	}
}

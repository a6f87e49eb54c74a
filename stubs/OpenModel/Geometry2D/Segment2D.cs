// Stand-in for the Open Model library: a line or arc segment of a planar polyline, from the previous end point.
using System.Xml.Serialization;

namespace SyneLin.OpenModel.Geometry2D
{
	[XmlInclude(typeof(LineSegment2D))]
	[XmlInclude(typeof(ArcSegment2D))]
	public abstract class Segment2D
	{
		public Point2D EndPoint { get; set; }
	}

	public class LineSegment2D : Segment2D
	{
	}

	/// <summary>An arc through Point to EndPoint.</summary>
	public class ArcSegment2D : Segment2D
	{
		public Point2D Point { get; set; }
	}
}

// Stand-in for the Open Model library: a segment between two points of the model, with its local axes.
using System.Xml.Serialization;

namespace SyneLin.OpenModel.Geometry3D
{
	[XmlInclude(typeof(LineSegment3D))]
	public abstract class Segment3D : OpenElementId
	{
		public ReferenceElement StartPoint { get; set; }

		public ReferenceElement EndPoint { get; set; }

		public CoordSystem LocalCoordinateSystem { get; set; }
	}

	public class LineSegment3D : Segment3D
	{
	}
}

// Stand-in for the Open Model library: the local axes of a segment, by vectors, by a point or with Z up.
using System.Xml.Serialization;

namespace SyneLin.OpenModel.Geometry3D
{
	[XmlInclude(typeof(CoordSystemByVector))]
	[XmlInclude(typeof(CoordSystemByZup))]
	[XmlInclude(typeof(CoordSystemByPoint))]
	public abstract class CoordSystem
	{
	}

	public class CoordSystemByVector : CoordSystem
	{
		public Vector3D VecX { get; set; }

		public Vector3D VecY { get; set; }

		public Vector3D VecZ { get; set; }
	}

	public class CoordSystemByZup : CoordSystem
	{
	}

	public class CoordSystemByPoint : CoordSystem
	{
	}
}

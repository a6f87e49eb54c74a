// Stand-in for the Open Model library: a cut of a beam by a plane.
using SyneLin.OpenModel.Geometry3D;

namespace SyneLin.OpenModel.Connection
{
	public class CutData
	{
		public Point3D PlanePoint { get; set; }

		public Vector3D NormalVector { get; set; }

		public CutOrientation Direction { get; set; }

		public double Offset { get; set; }
	}
}

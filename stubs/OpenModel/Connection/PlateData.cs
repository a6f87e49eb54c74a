// Stand-in for the Open Model library: a plate of a connection, a region in its own plane, sizes in metres.
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Geometry3D;

namespace SyneLin.OpenModel.Connection
{
	public class PlateData : OpenElementId
	{
		public string Name { get; set; }

		public string OriginalModelId { get; set; }

		public string Material { get; set; }

		public double Thickness { get; set; }

		public Point3D Origin { get; set; }

		public Vector3D AxisX { get; set; }

		public Vector3D AxisY { get; set; }

		public Vector3D AxisZ { get; set; }

		public Region2D Geometry { get; set; }

		public bool IsNegativeObject { get; set; }
	}
}

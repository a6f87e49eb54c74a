// Stand-in for the Open Model library: a grid of fasteners: positions in a plane (metres) and the parts they join.
using System.Collections.Generic;
using SyneLin.OpenModel.Geometry3D;

namespace SyneLin.OpenModel.Connection
{
	public abstract class FastenerGridBase : OpenElementId
	{
		public string Name { get; set; }

		public Point3D Origin { get; set; }

		public Vector3D AxisX { get; set; }

		public Vector3D AxisY { get; set; }

		public Vector3D AxisZ { get; set; }

		public List<Point3D> Positions { get; set; } = new List<Point3D>();

		public double Length { get; set; }

		public List<ReferenceElement> ConnectedParts { get; set; } = new List<ReferenceElement>();
	}
}

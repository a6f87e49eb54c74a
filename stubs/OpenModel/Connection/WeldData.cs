// Stand-in for the Open Model library: a straight weld between two parts of a connection.
using System.Collections.Generic;
using SyneLin.OpenModel.Geometry3D;

namespace SyneLin.OpenModel.Connection
{
	public class WeldData : OpenElementId
	{
		public string Name { get; set; }

		public double Thickness { get; set; }

		public string Material { get; set; }

		public WeldType WeldType { get; set; }

		public List<string> ConnectedPartIds { get; set; } = new List<string>();

		public Point3D Start { get; set; }

		public Point3D End { get; set; }
	}

	public enum WeldType
	{
		NotSpecified,
		Fillet,
		FilletRear,
		DoubleFillet,
		Bevel,
		Square,
		Plug,
		Contact,
		type2,
	}
}

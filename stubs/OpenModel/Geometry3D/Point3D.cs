// Stand-in for the Open Model library: a named point of the model.
namespace SyneLin.OpenModel.Geometry3D
{
	public class Point3D : OpenElementId
	{
		public string Name { get; set; }

		public double X { get; set; }

		public double Y { get; set; }

		public double Z { get; set; }
	}
}

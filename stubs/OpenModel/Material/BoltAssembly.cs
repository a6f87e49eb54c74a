// Stand-in for the Open Model library: a bolt assembly (bolt, head and nut sizes in metres) with its bolt grade.
namespace SyneLin.OpenModel.Material
{
	public class BoltAssembly : OpenElementId
	{
		public string Name { get; set; }

		public double Diameter { get; set; }

		public double HeadDiameter { get; set; }

		public double DiagonalHeadDiameter { get; set; }

		public double HeadHeight { get; set; }

		public double Borehole { get; set; }

		public double TensileStressArea { get; set; }

		public double NutThickness { get; set; }

		public bool LoadFromLibrary { get; set; }

		public ReferenceElement BoltGrade { get; set; }
	}
}

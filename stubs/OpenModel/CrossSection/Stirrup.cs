// Stand-in for the Open Model library: a stirrup of a reinforced cross-section.
namespace SyneLin.OpenModel.CrossSection
{
	public class Stirrup
	{
		public double Diameter { get; set; }

		public double DiameterOfMandrel { get; set; }

		public double Distance { get; set; }

		public double AnchorageLenght { get; set; }

		public bool IsClosed { get; set; }

		public bool ShearCheck { get; set; }

		public bool TorsionCheck { get; set; }

		public ReferenceElement Material { get; set; }
	}
}

// Stand-in for the Open Model library: a longitudinal bar of a reinforced cross-section.
namespace SyneLin.OpenModel.CrossSection
{
	public class ReinforcedBar
	{
		public double Diameter { get; set; }

		public ReferenceElement Material { get; set; }
	}
}

// Stand-in for the Open Model library: a pin (sizes in metres) with its material.
namespace SyneLin.OpenModel.Material
{
	public class Pin : OpenElementId
	{
		public string Name { get; set; }

		public double Diameter { get; set; }

		public double HoleDiameter { get; set; }

		public bool HasPinCap { get; set; }

		public double PinCapDiameter { get; set; }

		public double PinCapThickness { get; set; }

		public double PinOverlap { get; set; }

		public bool LoadFromLibrary { get; set; }

		public ReferenceElement Material { get; set; }
	}
}

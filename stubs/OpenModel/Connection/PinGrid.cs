// Stand-in for the Open Model library: a grid of pins of one kind.
namespace SyneLin.OpenModel.Connection
{
	public class PinGrid : FastenerGridBase
	{
		public bool IsReplaceable { get; set; }

		public ReferenceElement Pin { get; set; }
	}
}

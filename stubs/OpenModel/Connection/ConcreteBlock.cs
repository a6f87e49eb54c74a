// Stand-in for the Open Model library: the concrete block anchors are set in (sizes in metres).
namespace SyneLin.OpenModel.Connection
{
	public class ConcreteBlock
	{
		public double Lenght { get; set; }

		public double Width { get; set; }

		public double Height { get; set; }

		public string Material { get; set; }
	}
}

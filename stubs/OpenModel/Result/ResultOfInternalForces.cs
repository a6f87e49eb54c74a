// Stand-in for the Open Model library: the internal forces of one loading at a section.
namespace SyneLin.OpenModel.Result
{
	public class ResultOfInternalForces : ResultBase
	{
		public ResultOfLoading Loading { get; set; }

		public double N { get; set; }

		public double Qy { get; set; }

		public double Qz { get; set; }

		public double Mx { get; set; }

		public double My { get; set; }

		public double Mz { get; set; }
	}
}

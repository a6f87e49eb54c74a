// Stand-in for the Open Model library: one concrete check, its forces, value and limit, and what did not conform.
using System.Collections.Generic;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Result;

namespace SyneLin.OpenModel.Concrete.CheckResult
{
	public class ConcreteCheckResultBase
	{
		public ResultOfInternalForces InternalFores { get; set; }

		public List<NonConformity> NonConformities { get; set; } = new List<NonConformity>();

		public CheckResult Result { get; set; }

		public double CheckValue { get; set; }

		public double LimitCheckValue { get; set; }

		public CalculationType Check { get; set; }
	}

	public enum CheckResultType
	{
		NotSpecified,
	}

	public enum CheckResult
	{
		None,
	}

	public enum CalculationType
	{
		SlsVerifyReinforcement1,
	}
}

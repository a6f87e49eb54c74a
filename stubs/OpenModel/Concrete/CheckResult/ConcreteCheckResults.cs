// Stand-in for the Open Model library: the concrete checks of a section, the overall result and each check.
using System.Collections.Generic;

namespace SyneLin.OpenModel.Concrete.CheckResult
{
	public class SectionConcreteCheckResult
	{
		public int SectionId { get; set; }

		public List<ConcreteCheckResults> ExtremeResults { get; set; } = new List<ConcreteCheckResults>();
	}

	public class ConcreteCheckResults
	{
		public ConcreteCheckResultOverall Overall { get; set; }

		public List<ConcreteCheckResult> CheckResults { get; set; } = new List<ConcreteCheckResult>();
	}

	public class ConcreteCheckResultOverall
	{
		public List<ConcreteCheckResultOverallItem> Checks { get; set; } = new List<ConcreteCheckResultOverallItem>();
	}

	public class ConcreteCheckResultOverallItem
	{
		public CheckResultType ResultType { get; set; }

		public CheckResult Result { get; set; }

		public double CheckValue { get; set; }
	}

	public class ConcreteCheckResult
	{
		public CheckResultType ResultType { get; set; }

		public List<ConcreteCheckResultBase> CheckResults { get; set; } = new List<ConcreteCheckResultBase>();
	}
}

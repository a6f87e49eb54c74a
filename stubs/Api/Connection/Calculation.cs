// Stand-in for the vendor's connection REST API models: what to calculate and the summary it gives.
using System.Collections.Generic;
using SyneLin.OpenModel.Connection;

namespace PrideZa.Api.Connection.Model
{
	public class ConCalculationParameter
	{
		public ConAnalysisTypeEnum AnalysisType { get; set; }

		public List<int> ConnectionIds { get; set; } = new List<int>();
	}

	/// <summary>The checks' summary of one calculated connection.</summary>
	public class ConResultSummary
	{
		public List<CheckResSummary> ResultSummary { get; set; } = new List<CheckResSummary>();
	}
}

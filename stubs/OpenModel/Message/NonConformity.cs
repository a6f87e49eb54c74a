// Stand-in for the Open Model library: a finding that a check did not conform, and the issues it raises.
using System;

namespace SyneLin.OpenModel.Message
{
	public class NonConformity
	{
		public Guid Guid { get; set; }

		public NonConformitySeverity Severity { get; set; }
	}

	public class NonConformityIssue
	{
		public Guid Guid { get; set; }

		public string Description { get; set; }

		public NonConformitySeverity Severity { get; set; }
	}

	public enum NonConformitySeverity
	{
		Error,
	}
}

// Stand-in for the Open Model library: the results of one member (or element), section by section.
using System.Collections.Generic;

namespace SyneLin.OpenModel.Result
{
	public class ResultOnMember
	{
		public ResultOnMember()
		{
		}

		public ResultOnMember(Member member, ResultType resultType)
		{
			Member = member;
			ResultType = resultType;
		}

		public Member Member { get; set; }

		public ResultType ResultType { get; set; }

		public ResultLocalSystemType LocalSystemType { get; set; }

		public List<ResultBase> Results { get; set; } = new List<ResultBase>();
	}

	/// <summary>Whether the forces are in the member's local axes or its principal axes.</summary>
	public enum ResultLocalSystemType
	{
		Local,
		Principle,
	}
}

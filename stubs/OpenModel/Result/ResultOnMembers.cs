// Stand-in for the Open Model library: one set of results on members.
using System.Collections.Generic;

namespace SyneLin.OpenModel.Result
{
	public class ResultOnMembers
	{
		public List<ResultOnMember> Members { get; set; } = new List<ResultOnMember>();
	}
}

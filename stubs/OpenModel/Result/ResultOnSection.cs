// Stand-in for the Open Model library: the results at one position along a member.
using System.Collections.Generic;

namespace SyneLin.OpenModel.Result
{
	public class ResultOnSection : ResultBase
	{
		public AbsoluteRelative AbsoluteRelative { get; set; }

		public double Position { get; set; }

		public List<ResultBase> Results { get; set; } = new List<ResultBase>();
	}

	public enum AbsoluteRelative
	{
		Absolute,
		Relative,
	}
}

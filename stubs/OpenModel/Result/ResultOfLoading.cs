// Stand-in for the Open Model library: the loading (a load case or a combination of them) a result is for.
using System.Collections.Generic;

namespace SyneLin.OpenModel.Result
{
	public class ResultOfLoading
	{
		public int Id { get; set; }

		public LoadingType LoadingType { get; set; }

		public List<ResultOfLoadingItem> Items { get; set; } = new List<ResultOfLoadingItem>();
	}

	public class ResultOfLoadingItem
	{
		public double Coefficient { get; set; }
	}

	public enum LoadingType
	{
		LoadCase,
	}
}

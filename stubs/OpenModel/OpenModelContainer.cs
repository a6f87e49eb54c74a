// Stand-in for the Open Model library: a model with its results in one XML document.
using SyneLin.OpenModel.Result;

namespace SyneLin.OpenModel
{
	public class OpenModelContainer
	{
		public OpenModel OpenModel { get; set; }

		public OpenModelResult OpenModelResult { get; set; }
	}
}

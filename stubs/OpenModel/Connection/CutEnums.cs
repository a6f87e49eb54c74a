// Stand-in for the Open Model library: how a cut is made.
namespace SyneLin.OpenModel.Connection
{
	public enum CutMethod
	{
		Bounding,
	}

	public enum CutOrientation
	{
		Default,
	}

	public enum CutPart
	{
		None,
	}

	public enum DistanceComparison
	{
		Closer,
	}
}

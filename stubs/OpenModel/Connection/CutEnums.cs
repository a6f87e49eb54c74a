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

	/// <summary>Which of the two parts the cut divides the modified object into is cut away.</summary>
	public enum CutPart
	{
		None,
		Part1,
		Part2,
	}

	public enum DistanceComparison
	{
		Closer,
	}
}

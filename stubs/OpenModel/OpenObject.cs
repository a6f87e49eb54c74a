// Stand-in for the Open Model library: the base of the objects a model holds without an id of their own.
namespace SyneLin.OpenModel
{
	public abstract class OpenObject
	{
	}
}

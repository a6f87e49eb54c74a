// Stand-in for the Open Model library: the base of every object a model holds under an id.
namespace SyneLin.OpenModel
{
	public abstract class OpenElementId
	{
		public int Id { get; set; }
	}
}

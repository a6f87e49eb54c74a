// Stand-in for the Open Model library: the messages a model comes with.
namespace SyneLin.OpenModel.Message
{
	public class OpenMessages
	{
	}
}

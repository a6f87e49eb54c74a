// Stand-in for the vendor's intermediate model library: the logger that keeps nothing, handed to its services.
namespace PrideZa.IntermediateModel
{
	public class NullLogger
	{
	}
}

// Stand-in for the Open Model library: the base of the results held in a result list; XML names each by its class.
using System.Xml.Serialization;

namespace SyneLin.OpenModel.Result
{
	[XmlInclude(typeof(ResultOnSection))]
	[XmlInclude(typeof(ResultOfInternalForces))]
	public abstract class ResultBase
	{
	}
}

// Stand-in for the vendor's intermediate model library: a model document as parsed from XML, which the versioning services convert in place.
using System.Xml.Linq;

namespace PrideZa.IntermediateModel
{
	public class SModel
	{
		internal SModel(XDocument document)
		{
			Document = document;
		}

		internal XDocument Document { get; }
	}
}

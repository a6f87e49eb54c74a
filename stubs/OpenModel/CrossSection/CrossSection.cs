// Stand-in for the Open Model library: the base of the cross-sections, by parameters or by components.
using System.Xml.Serialization;

namespace SyneLin.OpenModel.CrossSection
{
	[XmlInclude(typeof(CrossSectionParameter))]
	[XmlInclude(typeof(CrossSectionComponent))]
	public abstract class CrossSection : OpenElementId
	{
		public string Name { get; set; }
	}
}

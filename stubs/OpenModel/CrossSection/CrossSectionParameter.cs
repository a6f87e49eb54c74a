// Stand-in for the Open Model library: a cross-section of a given type with its named dimensions.
using System.Collections.Generic;

namespace SyneLin.OpenModel.CrossSection
{
	public class CrossSectionParameter : CrossSection
	{
		public CrossSectionType CrossSectionType { get; set; }

		public ReferenceElement Material { get; set; }

		public List<Parameter> Parameters { get; set; } = new List<Parameter>();
	}
}

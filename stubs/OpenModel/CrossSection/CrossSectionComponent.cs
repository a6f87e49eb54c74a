// Stand-in for the Open Model library: a cross-section made of components, each a region of one material.
using System.Collections.Generic;
using SyneLin.OpenModel.Geometry2D;

namespace SyneLin.OpenModel.CrossSection
{
	public class CrossSectionComponent : CrossSection
	{
		public List<CssComponent> Components { get; set; } = new List<CssComponent>();
	}

	public class CssComponent : OpenElementId
	{
		public ReferenceElement Material { get; set; }

		public int Phase { get; set; }

		public Region2D Geometry { get; set; }
	}
}

// Stand-in for the Open Model library: a concrete cross-section with its bars, stirrups, tendons and ducts.
using System.Collections.Generic;

namespace SyneLin.OpenModel.CrossSection
{
	public class ReinforcedCrossSection : OpenElementId
	{
		public string Name { get; set; }

		public ReferenceElement CrossSection { get; set; }

		public List<ReinforcedBar> Bars { get; set; } = new List<ReinforcedBar>();

		public List<Stirrup> Stirrups { get; set; } = new List<Stirrup>();

		public List<TendonBar> TendonBars { get; set; } = new List<TendonBar>();

		public List<TendonDuct> TendonDucts { get; set; } = new List<TendonDuct>();
	}
}

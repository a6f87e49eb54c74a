// Stand-in for the Open Model library: what a connection point is made of: beams, plates, fasteners, welds and cuts.
using System.Collections.Generic;

namespace SyneLin.OpenModel.Connection
{
	public class ConnectionData
	{
		public ReferenceElement ConnectionPoint { get; set; }

		public List<BeamData> Beams { get; set; } = new List<BeamData>();

		public List<PlateData> Plates { get; set; } = new List<PlateData>();

		public List<BoltGrid> BoltGrids { get; set; } = new List<BoltGrid>();

		public List<AnchorGrid> AnchorGrids { get; set; } = new List<AnchorGrid>();

		public List<PinGrid> PinGrids { get; set; } = new List<PinGrid>();

		public List<WeldData> Welds { get; set; } = new List<WeldData>();

		public List<CutBeamByBeamData> CutBeamByBeams { get; set; } = new List<CutBeamByBeamData>();
	}
}

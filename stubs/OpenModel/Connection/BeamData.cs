// Stand-in for the Open Model library: a member as a part of a connection, with its cuts and plates.
using System.Collections.Generic;

namespace SyneLin.OpenModel.Connection
{
	public class BeamData : OpenElementId
	{
		public string Name { get; set; }

		public string OriginalModelId { get; set; }

		public bool IsAdded { get; set; }

		public ReferenceElement AddedMember { get; set; }

		public bool IsNegativeObject { get; set; }

		public bool IsBearingMember { get; set; }

		public bool RefLineInCenterOfGravity { get; set; }

		public List<CutData> Cuts { get; set; } = new List<CutData>();

		public List<PlateData> Plates { get; set; } = new List<PlateData>();
	}
}

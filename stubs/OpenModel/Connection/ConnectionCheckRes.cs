// Stand-in for the Open Model library: the check results of one connection, kind by kind.
using System;
using System.Collections.Generic;

namespace SyneLin.OpenModel.Connection
{
	public class ConnectionCheckRes
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public Guid ConnectionID { get; set; }

		public List<CheckResSummary> CheckResSummary { get; set; } = new List<CheckResSummary>();

		public List<CheckResPlate> CheckResPlate { get; set; } = new List<CheckResPlate>();

		public List<CheckResWeld> CheckResWeld { get; set; } = new List<CheckResWeld>();

		public List<CheckResBolt> CheckResBolt { get; set; } = new List<CheckResBolt>();

		public List<CheckResAnchor> CheckResAnchor { get; set; } = new List<CheckResAnchor>();

		public List<CheckResConcreteBlock> CheckResConcreteBlock { get; set; } = new List<CheckResConcreteBlock>();

		public List<BucklingRes> BucklingResults { get; set; } = new List<BucklingRes>();
	}
}

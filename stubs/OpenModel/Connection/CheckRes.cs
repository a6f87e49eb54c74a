// Stand-in for the Open Model library: the results of the checks of a connection, for one load case each.
using System.Collections.Generic;

namespace SyneLin.OpenModel.Connection
{
	public class CheckResSummary
	{
		public string Name { get; set; }

		public double CheckValue { get; set; }

		public bool CheckStatus { get; set; }

		public int LoadCaseId { get; set; }

		public string UnityCheckMessage { get; set; }

		public bool Skipped { get; set; }
	}

	public class CheckResPlate
	{
		public string Name { get; set; }

		public bool CheckStatus { get; set; }

		public int LoadCaseId { get; set; }

		public double MaxStrain { get; set; }

		public double MaxStress { get; set; }

		/// <summary>The ids of the plates checked.</summary>
		public List<int> Items { get; set; } = new List<int>();
	}

	public class CheckResWeld
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public double UnityCheck { get; set; }

		public bool CheckStatus { get; set; }

		public int LoadCaseId { get; set; }

		/// <summary>The ids of the welds checked.</summary>
		public List<int> Items { get; set; } = new List<int>();
	}

	public class CheckResBolt
	{
		public string Name { get; set; }

		public double UnityCheck { get; set; }

		public bool CheckStatus { get; set; }

		public int LoadCaseId { get; set; }
	}

	public class CheckResAnchor
	{
		public string Name { get; set; }

		public double UnityCheck { get; set; }

		public bool CheckStatus { get; set; }

		public int LoadCaseId { get; set; }
	}

	public class CheckResConcreteBlock
	{
		public string Name { get; set; }

		public double UnityCheck { get; set; }

		public bool CheckStatus { get; set; }

		public int LoadCaseId { get; set; }
	}

	public class BucklingRes
	{
		public int LoadCaseId { get; set; }

		public int Shape { get; set; }

		public double Factor { get; set; }
	}
}

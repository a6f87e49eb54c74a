// Stand-in for the SAF data-access library: internal forces on a member (sheet ResultInternalForce1D).
using UnitsNet;

namespace SAF.DataAccess.Models.Results
{
	public class ExcelResultInternalForce1D : ExcelObjectBase
	{
		/// <summary>The name of the member.</summary>
		public string Member { get; set; }

		/// <summary>The name of the load case.</summary>
		public string LoadCase { get; set; }

		/// <summary>The distance from the member's start.</summary>
		public Length? Position { get; set; }

		public Force? N { get; set; }

		public Force? Vy { get; set; }

		public Force? Vz { get; set; }

		public Torque? Mx { get; set; }

		public Torque? My { get; set; }

		public Torque? Mz { get; set; }
	}
}

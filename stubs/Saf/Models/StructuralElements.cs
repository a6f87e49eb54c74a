// Stand-in for the SAF data-access library: nodes, members, supports and surfaces (sheets named after the classes, without "Excel").
using UnitsNet;

namespace SAF.DataAccess.Models.StructuralElements
{
	public class ExcelStructuralPointConnection : ExcelObjectBase
	{
		public string Name { get; set; }

		public Length X { get; set; }

		public Length Y { get; set; }

		public Length Z { get; set; }
	}

	public class ExcelStructuralCurveMember : ExcelObjectBase
	{
		public string Name { get; set; }

		/// <summary>The name of its cross-section.</summary>
		public string CrossSection { get; set; }

		/// <summary>The names of its nodes from start to end, separated by semicolons.</summary>
		public string Nodes { get; set; }
	}

	public class ExcelStructuralCurveMemberVarying : ExcelObjectBase
	{
		public string Name { get; set; }
	}

	public class ExcelStructuralPointSupport : ExcelObjectBase
	{
		public string Name { get; set; }
	}

	public class ExcelStructuralSurfaceMember : ExcelObjectBase
	{
		public string Name { get; set; }
	}

	public class ExcelStructuralSurfaceMemberOpening : ExcelObjectBase
	{
		public string Name { get; set; }
	}
}

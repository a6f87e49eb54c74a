// Stand-in for the SAF data-access library: load groups, load cases and load combinations (sheets StructuralLoadGroup, StructuralLoadCase, StructuralLoadCombination).
namespace SAF.DataAccess.Models.Loads
{
	public class ExcelStructuralLoadGroup : ExcelObjectBase
	{
		public string Name { get; set; }
	}

	public class ExcelStructuralLoadCase : ExcelObjectBase
	{
		public string Name { get; set; }

		/// <summary>The name of its load group.</summary>
		public string LoadGroup { get; set; }
	}

	public class ExcelStructuralLoadCombination : ExcelObjectBase
	{
		public string Name { get; set; }
	}
}

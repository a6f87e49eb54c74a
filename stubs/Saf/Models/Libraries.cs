// Stand-in for the SAF data-access library: materials and cross-sections (sheets StructuralMaterial, StructuralCrossSection).
namespace SAF.DataAccess.Models.Libraries
{
	public class ExcelStructuralMaterial : ExcelObjectBase
	{
		public string Name { get; set; }
	}

	public class ExcelStructuralCrossSection : ExcelObjectBase
	{
		public string Name { get; set; }

		/// <summary>The name of its material.</summary>
		public string Material { get; set; }
	}
}

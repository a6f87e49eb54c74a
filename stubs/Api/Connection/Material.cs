// Stand-in for the vendor's connection REST API models: library items to add to a project by their name in the library.
namespace PrideZa.Api.Connection.Model.Material
{
	public class ConMprlElement
	{
		public string MprlName { get; set; }
	}

	public class ConMprlCrossSection
	{
		public string MaterialName { get; set; }

		public string MprlName { get; set; }
	}
}

namespace PrideZa.ConnectionApi.Model
{
	/// <summary>The materials and bolt assembly that a connection's operations share.</summary>
	public class ConOperationCommonProperties
	{
		public int WeldMaterialId { get; set; }

		public int PlateMaterialId { get; set; }

		public int BoltAssemblyId { get; set; }
	}
}

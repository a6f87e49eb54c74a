// Stand-in for the Open Model library: a prestressing tendon of a reinforced cross-section.
namespace SyneLin.OpenModel.CrossSection
{
	public class TendonBar
	{
		public int Id { get; set; }

		public TendonBarType TendonType { get; set; }

		public int PrestressingOrder { get; set; }

		public int NumStrandsInTendon { get; set; }

		public FatigueTypeOfPrestressingSteel PrestressReinforcementType { get; set; }

		public int Phase { get; set; }

		public ReferenceElement Material { get; set; }
	}

	public enum TendonBarType
	{
		Pretensioned,
	}

	public enum FatigueTypeOfPrestressingSteel
	{
		PreTensioning,
	}
}

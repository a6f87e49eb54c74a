// Stand-in for the Open Model library: a load case in a load group.
namespace SyneLin.OpenModel.Loading
{
	public class LoadCase : OpenElementId
	{
		public string Name { get; set; }

		public string Description { get; set; }

		public ReferenceElement LoadGroup { get; set; }

		public LoadCaseType LoadType { get; set; }

		public LoadCaseSubType Type { get; set; }

		public VariableType Variable { get; set; }
	}

	/// <summary>The kind of a load case: Basic is a permanent one.</summary>
	public enum LoadCaseType
	{
		Basic,
		Variable,
		Accidental,
	}

	public enum LoadCaseSubType
	{
		Dead,
		PermanentPrestress,
		Imposed,
		Snow,
		Wind,
		Temperature,
		Accidental,
	}

	public enum VariableType
	{
		Fixed,
		Other,
	}
}

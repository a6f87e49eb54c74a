// Stand-in for the Open Model library: a reinforcement material of the model, one class per design code.
using System.Xml.Serialization;

namespace SyneLin.OpenModel.Material
{
	/// <summary>
	/// The library's reinforcement materials carry mechanical values; these hold only the name and
	/// library flag.
	/// </summary>
	[XmlInclude(typeof(MatReinforcementAUS))]
	[XmlInclude(typeof(MatReinforcementACI))]
	[XmlInclude(typeof(MatReinforcementEc2))]
	[XmlInclude(typeof(MatReinforcementCAN))]
	[XmlInclude(typeof(MatReinforcementRUS))]
	[XmlInclude(typeof(MatReinforcementCHN))]
	[XmlInclude(typeof(MatReinforcementHKG))]
	[XmlInclude(typeof(MatReinforcementIND))]
	public abstract class MatReinforcement : Material
	{
	}

	public class MatReinforcementAUS : MatReinforcement
	{
	}

	public class MatReinforcementACI : MatReinforcement
	{
	}

	public class MatReinforcementEc2 : MatReinforcement
	{
	}

	public class MatReinforcementCAN : MatReinforcement
	{
	}

	public class MatReinforcementRUS : MatReinforcement
	{
	}

	public class MatReinforcementCHN : MatReinforcement
	{
	}

	public class MatReinforcementHKG : MatReinforcement
	{
	}

	public class MatReinforcementIND : MatReinforcement
	{
	}
}

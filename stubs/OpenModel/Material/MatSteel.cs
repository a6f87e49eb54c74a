// Stand-in for the Open Model library: a steel material of the model, one class per design code.
using System.Xml.Serialization;

namespace SyneLin.OpenModel.Material
{
	[XmlInclude(typeof(MatSteelAUS))]
	[XmlInclude(typeof(MatSteelAISC))]
	[XmlInclude(typeof(MatSteelEc2))]
	[XmlInclude(typeof(MatSteelCISC))]
	[XmlInclude(typeof(MatSteelRUS))]
	[XmlInclude(typeof(MatSteelCHN))]
	[XmlInclude(typeof(MatSteelHKG))]
	[XmlInclude(typeof(MatSteelIND))]
	public abstract class MatSteel : Material
	{
	}

	public class MatSteelAUS : MatSteel
	{
	}

	public class MatSteelAISC : MatSteel
	{
	}

	public class MatSteelEc2 : MatSteel
	{
	}

	public class MatSteelCISC : MatSteel
	{
	}

	public class MatSteelRUS : MatSteel
	{
	}

	public class MatSteelCHN : MatSteel
	{
	}

	public class MatSteelHKG : MatSteel
	{
	}

	public class MatSteelIND : MatSteel
	{
	}
}

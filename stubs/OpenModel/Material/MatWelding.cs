// Stand-in for the Open Model library: a weld material of the model, one class per design code.
using System.Xml.Serialization;

namespace SyneLin.OpenModel.Material
{
	[XmlInclude(typeof(MatWeldingAUS))]
	[XmlInclude(typeof(MatWeldingAISC))]
	[XmlInclude(typeof(MatWeldingEc2))]
	[XmlInclude(typeof(MatWeldingCISC))]
	[XmlInclude(typeof(MatWeldingRUS))]
	[XmlInclude(typeof(MatWeldingCHN))]
	[XmlInclude(typeof(MatWeldingHKG))]
	[XmlInclude(typeof(MatWeldingIS))]
	public abstract class MatWelding : Material
	{
	}

	public class MatWeldingAUS : MatWelding
	{
	}

	public class MatWeldingAISC : MatWelding
	{
	}

	public class MatWeldingEc2 : MatWelding
	{
	}

	public class MatWeldingCISC : MatWelding
	{
	}

	public class MatWeldingRUS : MatWelding
	{
	}

	public class MatWeldingCHN : MatWelding
	{
	}

	public class MatWeldingHKG : MatWelding
	{
	}

	public class MatWeldingIS : MatWelding
	{
	}
}

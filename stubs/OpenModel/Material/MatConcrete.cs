// Stand-in for the Open Model library: a concrete material of the model, one class per design code.
using System.Xml.Serialization;

namespace SyneLin.OpenModel.Material
{
	[XmlInclude(typeof(MatConcreteAUS))]
	[XmlInclude(typeof(MatConcreteACI))]
	[XmlInclude(typeof(MatConcreteEc2))]
	[XmlInclude(typeof(MatConcreteCAN))]
	[XmlInclude(typeof(MatConcreteRUS))]
	[XmlInclude(typeof(MatConcreteCHN))]
	[XmlInclude(typeof(MatConcreteHKG))]
	[XmlInclude(typeof(MatConcreteIND))]
	public abstract class MatConcrete : Material
	{
	}

	public class MatConcreteAUS : MatConcrete
	{
	}

	public class MatConcreteACI : MatConcrete
	{
	}

	public class MatConcreteEc2 : MatConcrete
	{
	}

	public class MatConcreteCAN : MatConcrete
	{
	}

	public class MatConcreteRUS : MatConcrete
	{
	}

	public class MatConcreteCHN : MatConcrete
	{
	}

	public class MatConcreteHKG : MatConcrete
	{
	}

	public class MatConcreteIND : MatConcrete
	{
	}
}

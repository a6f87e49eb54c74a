// Stand-in for the Open Model library: a named dimension of a cross-section.
using System.Xml.Serialization;

namespace SyneLin.OpenModel.CrossSection
{
	[XmlInclude(typeof(ParameterDouble))]
	[XmlInclude(typeof(ParameterInt))]
	[XmlInclude(typeof(ParameterString))]
	public abstract class Parameter
	{
		public string Name { get; set; }
	}

	public class ParameterDouble : Parameter
	{
		public double Value { get; set; }
	}

	public class ParameterInt : Parameter
	{
		public int Value { get; set; }
	}

	public class ParameterString : Parameter
	{
		public string Value { get; set; }
	}
}

// Stand-in for the Open Model library: the base of the materials, named as in the design code's library.
using System.Xml.Serialization;

namespace SyneLin.OpenModel.Material
{
	[XmlInclude(typeof(MatSteel))]
	[XmlInclude(typeof(MatConcrete))]
	[XmlInclude(typeof(MatReinforcement))]
	[XmlInclude(typeof(MatWelding))]
	[XmlInclude(typeof(MaterialBoltGrade))]
	public abstract class Material : OpenElementId
	{
		public string Name { get; set; }

		public bool LoadFromLibrary { get; set; }
	}
}

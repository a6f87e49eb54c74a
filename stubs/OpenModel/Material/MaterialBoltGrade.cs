// Stand-in for the Open Model library: a bolt grade of the model, one class per design code.
using System.Xml.Serialization;

namespace SyneLin.OpenModel.Material
{
	[XmlInclude(typeof(MaterialBoltGradeEc2))]
	[XmlInclude(typeof(MaterialBoltGradeAISC))]
	[XmlInclude(typeof(MaterialBoltGradeAUS))]
	public abstract class MaterialBoltGrade : Material
	{
	}

	public class MaterialBoltGradeEc2 : MaterialBoltGrade
	{
	}

	public class MaterialBoltGradeAISC : MaterialBoltGrade
	{
	}

	public class MaterialBoltGradeAUS : MaterialBoltGrade
	{
	}
}

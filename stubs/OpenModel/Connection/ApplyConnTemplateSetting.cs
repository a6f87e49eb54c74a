// Stand-in for the Open Model library: the settings a connection template is applied with.
namespace SyneLin.OpenModel.Connection
{
	public class ApplyConnTemplateSetting
	{
	}
}

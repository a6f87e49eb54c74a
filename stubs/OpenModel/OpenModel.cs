// Stand-in for the Open Model library: the structural model, saved and loaded as XML.
namespace SyneLin.OpenModel
{
	public class OpenModel
	{
		public static OpenModel LoadFromXmlFile(string path) => Tools.DeserializeModelFromFile<OpenModel>(path);

		public static OpenModel LoadFromString(string xml) => Tools.DeserializeModel<OpenModel>(xml);

		/// <summary>False when the file can't be written.</summary>
		public bool SaveToXmlFile(string path) => Tools.SaveToXmlFile(this, path);
	}
}

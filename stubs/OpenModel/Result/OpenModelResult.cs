// Stand-in for the Open Model library: the analysis results of a model, saved and loaded as XML.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace SyneLin.OpenModel.Result
{
	public class OpenModelResult
	{
		public List<ResultOnMembers> ResultOnMembers { get; set; } = new List<ResultOnMembers>();

		public static OpenModelResult LoadFromXmlFile(string path) => Tools.DeserializeModelFromFile<OpenModelResult>(path);

		/// <summary>The stream holds UTF-16 text, unless its byte order mark names another encoding.</summary>
		public static OpenModelResult LoadFromStream(Stream stream)
		{
			using (XmlReader reader = XmlReader.Create(new StreamReader(stream, Encoding.Unicode)))
			{
				return (OpenModelResult)new XmlSerializer(typeof(OpenModelResult)).Deserialize(reader);
			}
		}

		/// <summary>False when the file can't be written.</summary>
		public bool SaveToXmlFile(string path) => Tools.SaveToXmlFile(this, path);
	}
}

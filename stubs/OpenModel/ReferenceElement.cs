// Stand-in for the Open Model library: a reference to an object of the model by its type name and id.
using System.Xml.Serialization;

namespace SyneLin.OpenModel
{
	public class ReferenceElement
	{
		public ReferenceElement()
		{
		}

		public ReferenceElement(OpenElementId element)
		{
			Element = element;
			Id = element.Id;
			TypeName = element.GetType().Name;
		}

		public string TypeName { get; set; }

		public int Id { get; set; }

		/// <summary>The object referred to; not saved, relinked from TypeName and Id when a model is loaded.</summary>
		[XmlIgnore]
		public OpenElementId Element { get; set; }
	}
}

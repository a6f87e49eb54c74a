// Stand-in for the Open Model library: the structural model, saved and loaded as XML.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;

namespace SyneLin.OpenModel
{
	public class OpenModel
	{
		public OriginSettings OriginSettings { get; set; }

		public List<Point3D> Point3D { get; set; } = new List<Point3D>();

		public List<LineSegment3D> LineSegment3D { get; set; } = new List<LineSegment3D>();

		public List<MatSteel> MatSteel { get; set; } = new List<MatSteel>();

		public List<MatConcrete> MatConcrete { get; set; } = new List<MatConcrete>();

		public List<MatReinforcement> MatReinforcement { get; set; } = new List<MatReinforcement>();

		public List<MatWelding> MatWelding { get; set; } = new List<MatWelding>();

		public List<MaterialBoltGrade> MatBoltGrade { get; set; } = new List<MaterialBoltGrade>();

		public List<CrossSection.CrossSection> CrossSection { get; set; } = new List<CrossSection.CrossSection>();

		public List<ReinforcedCrossSection> ReinforcedCrossSection { get; set; } = new List<ReinforcedCrossSection>();

		public List<BoltAssembly> BoltAssembly { get; set; } = new List<BoltAssembly>();

		public List<Pin> Pin { get; set; } = new List<Pin>();

		public List<Element1D> Element1D { get; set; } = new List<Element1D>();

		public List<Member1D> Member1D { get; set; } = new List<Member1D>();

		public List<LoadGroup> LoadGroup { get; set; } = new List<LoadGroup>();

		public List<LoadCase> LoadCase { get; set; } = new List<LoadCase>();

		public List<CombiInput> CombiInput { get; set; } = new List<CombiInput>();

		public List<ConnectionPoint> ConnectionPoint { get; set; } = new List<ConnectionPoint>();

		public List<ConnectionData> Connections { get; set; } = new List<ConnectionData>();

		public static OpenModel LoadFromXmlFile(string path) => Relinked(Tools.DeserializeModelFromFile<OpenModel>(path));

		public static OpenModel LoadFromString(string xml) => Relinked(Tools.DeserializeModel<OpenModel>(xml));

		/// <summary>False when the file can't be written.</summary>
		public bool SaveToXmlFile(string path) => Tools.SaveToXmlFile(this, path);

		/// <summary>Adds the object to the list that holds objects of its kind.</summary>
		public void AddObject(object obj)
		{
			// The library's model holds more object lists than these, so an object of a kind the
			// library would take may find no list here and throw this exception.
			PropertyInfo list = Lists().FirstOrDefault(p => p.PropertyType.GetGenericArguments()[0].IsInstanceOfType(obj))
				?? throw new ArgumentException("The model holds no list for " + obj.GetType().Name);
			((IList)list.GetValue(this)).Add(obj);
		}

		/// <summary>The object of the model that the reference names: its class (or a base class) and its id; null if there is none.</summary>
		public object GetObject(ReferenceElement reference)
		{
			foreach (PropertyInfo list in Lists())
			{
				foreach (OpenElementId element in ((IList)list.GetValue(this)).OfType<OpenElementId>())
				{
					if (element.Id == reference.Id && IsNamed(element.GetType(), reference.TypeName))
					{
						return element;
					}
				}
			}

			return null;
		}

		/// <summary>Links every reference of the model to the object it names.</summary>
		public void ReferenceElementsReconstruction() => Relink(this);

		private static OpenModel Relinked(OpenModel model)
		{
			model.ReferenceElementsReconstruction();
			return model;
		}

		private IEnumerable<PropertyInfo> Lists() => GetType().GetProperties().Where(p => typeof(IList).IsAssignableFrom(p.PropertyType));

		private static bool IsNamed(Type type, string name) => type != null && (type.Name == name || IsNamed(type.BaseType, name));

		private void Relink(object node)
		{
			if (node is ReferenceElement reference)
			{
				reference.Element = GetObject(reference) as OpenElementId;
			}
			else if (node is IList list)
			{
				foreach (object item in list)
				{
					Relink(item);
				}
			}
			else if (node != null && node.GetType().Namespace.StartsWith(typeof(OpenModel).Namespace, StringComparison.Ordinal))
			{
				foreach (PropertyInfo property in node.GetType().GetProperties().Where(p => !p.PropertyType.IsValueType && p.PropertyType != typeof(string) && p.GetIndexParameters().Length == 0))
				{
					Relink(property.GetValue(node));
				}
			}
		}
	}
}

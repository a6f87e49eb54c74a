// Stand-in for the connection calculation service: one project: its Open Model, results, library and connections.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using PrideZa.Api.Connection.Model;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Result;

namespace PrideZa.ConnectionRestApi
{
	internal sealed class Project
	{
		public Project(Guid id, OpenModel model, OpenModelResult result)
		{
			Id = id;
			Model = model;
			Result = result;
		}

		public Guid Id { get; }

		public OpenModel Model { get; }

		/// <summary>The analysis results the model came with; null when it came alone.</summary>
		public OpenModelResult Result { get; }

		public List<Connection> Connections { get; } = new List<Connection>();

		public ConProject Info => new ConProject
		{
			ProjectId = Id,
			ProjectInfo = new ConProjectData { Name = Model.OriginSettings?.ProjectName },
			Connections = Connections.Select(c => c.Info).ToList(),
		};

		public Connection Connection(int id) => Connections.FirstOrDefault(c => c.Info.Id == id) ?? throw ServiceException.NotFound("Connection " + id);

		public IEnumerable<Material> Materials() =>
			Model.MatSteel.Cast<Material>().Concat(Model.MatConcrete).Concat(Model.MatReinforcement).Concat(Model.MatWelding).Concat(Model.MatBoltGrade);

		/// <summary>
		/// The material of the library with that name, of the same design code as the project's materials of its kind;
		/// the one the project has when it has it already.
		/// </summary>
		public Material AddMaterial<T>(List<T> materials, Type defaultClass, string name) where T : Material
		{
			if (string.IsNullOrWhiteSpace(name))
			{
				throw new ArgumentException("No library name given.");
			}

			T material = materials.FirstOrDefault(m => m.Name == name);
			if (material == null)
			{
				material = (T)Activator.CreateInstance(materials.FirstOrDefault()?.GetType() ?? defaultClass);
				material.Id = Materials().Select(m => m.Id).DefaultIfEmpty().Max() + 1;
				material.Name = name;
				material.LoadFromLibrary = true;
				materials.Add(material);
			}

			return material;
		}

		/// <summary>A bolt assembly of the library by a name such as "M16 8.8": the diameter in millimetres and the bolt grade.</summary>
		public BoltAssembly AddBoltAssembly(string name)
		{
			BoltAssembly assembly = Model.BoltAssembly.FirstOrDefault(b => b.Name == name);
			if (assembly != null)
			{
				return assembly;
			}

			Match match = Regex.Match(name ?? "", @"M(\d+(?:\.\d+)?)\s+(\d+\.\d+)");
			if (!match.Success)
			{
				throw new ArgumentException($"'{name}' names no bolt assembly (a diameter and a grade, e.g. M16 8.8).");
			}

			double diameter = double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture) / 1000;
			assembly = new BoltAssembly
			{
				Id = Model.BoltAssembly.Select(b => b.Id).DefaultIfEmpty().Max() + 1,
				Name = name,
				Diameter = diameter,
				Borehole = diameter + (diameter > 0.024 ? 0.003 : 0.002),
				TensileStressArea = 0.78 * Math.PI * diameter * diameter / 4,
				LoadFromLibrary = true,
				BoltGrade = new ReferenceElement(AddMaterial(Model.MatBoltGrade, typeof(MaterialBoltGradeEc2), match.Groups[2].Value)),
			};
			Model.BoltAssembly.Add(assembly);
			return assembly;
		}

		/// <summary>A cross-section of the library by its name, of a material the project has.</summary>
		public CrossSectionParameter AddCrossSection(string materialName, string name)
		{
			Material material = Materials().FirstOrDefault(m => m.Name == materialName) ?? throw new ArgumentException($"The project has no material '{materialName}'.");
			if (string.IsNullOrWhiteSpace(name))
			{
				throw new ArgumentException("No library name given.");
			}

			var crossSection = new CrossSectionParameter
			{
				Id = Model.CrossSection.Select(c => c.Id).DefaultIfEmpty().Max() + 1,
				Name = name,
				Material = new ReferenceElement(material),
			};
			CrossSectionFactory.FillLibraryShape(crossSection, name);
			Model.CrossSection.Add(crossSection);
			return crossSection;
		}
	}
}

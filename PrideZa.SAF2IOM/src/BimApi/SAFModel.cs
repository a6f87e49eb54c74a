/*
 * Builds the BIM API view of a SAF workbook in the constructor and afterwards only hands out the
 * finished member list. Nodes, cross-sections, materials, load cases and load groups go through
 * one cache keyed by SAF id, so members naming the same node share one SafNode, while each
 * internal-force row becomes its own result.
 */
using PrideZa.BimApi;
using PrideZa.BimImporter.Persistence;
using SAF.DataAccess.Models;
using SAF.DataAccess.Models.Results;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry3D;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.SAF2IOM.BimApi
{
	/// <summary>
	/// The BIM API model of a SAF workbook: its members with their nodes, cross-sections, materials and internal forces.
	/// Each object carries a PersistenceToken of its SAF id, and each SAF object gives one BIM object.
	/// </summary>
	public class SAFModel : IIdeaModel
	{
		private readonly IExcelModelWrapper _excelModel;
		private readonly CountryCode _countryCode;
		private readonly Dictionary<Guid, object> _objects = new();
		private readonly List<IIdeaMember1D> _members;

		public SAFModel(ExcelModel excelModel, CountryCode countryCode)
		{
			_excelModel = new ExcelModelWrapper(excelModel);
			_countryCode = countryCode;

			// Grouping the forces by member name lets each member take its rows directly; a member
			// with no rows gets an empty sequence, so its Results is an empty list rather than
			// null.
			ILookup<string, ExcelResultInternalForce1D> internalForces = _excelModel.GetAllInternalForces().ToLookup(f => f.Member);
			// Node names are split on ';' and trimmed, so "N1; N2" resolves the points "N1" and
			// "N2" in that order.
			_members = _excelModel.GetAllMembers().Select(m => (IIdeaMember1D)new SafMember(m.Name, TokenObjectType.Member, m.Id)
			{
				CrossSection = CrossSection(m.CrossSection),
				Nodes = m.Nodes.Split(';').Select(n => Node(n.Trim())).ToList(),
				Results = internalForces[m.Name].Select(Result).ToList(),
			}).ToList();
		}

		public OriginSettings GetOriginSettings() => new OriginSettings { CountryCode = _countryCode };

		public IEnumerable<IIdeaMember1D> GetMembers() => _members;

		private IIdeaNode Node(string safName)
		{
			var point = _excelModel.GetPoint(safName);
			return Get(point, () => new SafNode(point.Name, TokenObjectType.Node, point.Id)
			{
				Location = new Vector3D { X = point.X.Meters, Y = point.Y.Meters, Z = point.Z.Meters },
			});
		}

		private IIdeaCrossSection CrossSection(string safName)
		{
			var crossSection = _excelModel.GetCrossSection(safName);
			return Get(crossSection, () => new SafCrossSection(crossSection.Name, TokenObjectType.CrossSection, crossSection.Id)
			{
				Material = Material(crossSection.Material),
			});
		}

		private IIdeaMaterial Material(string safName)
		{
			var material = _excelModel.GetMaterial(safName);
			return Get(material, () => new SafMaterial(material.Name, TokenObjectType.Material, material.Id));
		}

		private IIdeaLoadCase LoadCase(string safName)
		{
			var loadCase = _excelModel.GetLoadCase(safName);
			// The load group is looked up even when the load case is already cached.
			var loadGroup = _excelModel.GetLoadGroup(loadCase.LoadGroup);
			return Get(loadCase, () => new SafLoadCase(loadCase.Name, TokenObjectType.LoadCase, loadCase.Id)
			{
				LoadGroup = Get(loadGroup, () => new SafLoadGroup(loadGroup.Name, TokenObjectType.LoadGroup, loadGroup.Id)),
			});
		}

		private IIdeaResult Result(ExcelResultInternalForce1D forces) => new SafResult
		{
			LoadCase = LoadCase(forces.LoadCase),
			Position = forces.Position?.Meters ?? 0,
			N = forces.N?.Newtons ?? 0,
			Qy = forces.Vy?.Newtons ?? 0,
			Qz = forces.Vz?.Newtons ?? 0,
			Mx = forces.Mx?.NewtonMeters ?? 0,
			My = forces.My?.NewtonMeters ?? 0,
			Mz = forces.Mz?.NewtonMeters ?? 0,
		};

		/// <summary>
		/// Creates an object only on the first request for an id; create runs before the id is
		/// added, so nested lookups such as a cross-section's material finish first. The cast
		/// expects each id to stand for one kind of object.
		/// </summary>
		private T Get<T>(ExcelObjectBase source, Func<T> create)
		{
			if (!_objects.TryGetValue(source.Id, out object obj))
			{
				obj = create();
				_objects.Add(source.Id, obj);
			}

			return (T)obj;
		}
	}
}

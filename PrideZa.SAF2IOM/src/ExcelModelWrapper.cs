/*
 * Indexes the objects of an imported ExcelModel so the importer can look them up. The constructor
 * walks every object once. It stores each ExcelObjectBase by its GUID and sorts known types into
 * dictionaries keyed by name. Model and project information are kept as single properties, and 1D
 * internal force results go into a list after near-infinite components are zeroed. Getters only
 * read these collections afterwards: name getters throw for unknown names, while GetObject logs
 * and returns null.
 */
using SAF.DataAccess.Contracts;
using SAF.DataAccess.Models;
using SAF.DataAccess.Models.Enums;
using SAF.DataAccess.Models.Libraries;
using SAF.DataAccess.Models.Loads;
using SAF.DataAccess.Models.Results;
using SAF.DataAccess.Models.StructuralElements;
using System;
using System.Collections.Generic;

namespace PrideZa.SAF2IOM
{
	/// <summary>
	/// Wraps ExcelModel for importing purposes. Provides access to object with only SAF's GUID.
	/// </summary>
	internal sealed class ExcelModelWrapper : IExcelModelWrapper
	{
		/// <summary>
		/// Both information properties stay null if the model has none, and hold the last instance
		/// read if it has several.
		/// </summary>
		public ExcelProjectInformation ProjectInformation { get; internal set; }
		public ExcelModelInformation ModelInformation { get; internal set; }

		readonly Dictionary<string, ExcelStructuralLoadCombination> _loadCombinations = new();
		readonly Dictionary<string, ExcelStructuralLoadCase> _loadCases = new();
		readonly Dictionary<string, ExcelStructuralLoadGroup> _loadGroups = new();
		readonly Dictionary<string, ExcelStructuralCrossSection> _crossSections = new();
		readonly Dictionary<string, ExcelStructuralMaterial> _materials = new();
		readonly Dictionary<string, ExcelStructuralCurveMember> _members = new();
		readonly Dictionary<string, ExcelStructuralPointConnection> _points = new();
		readonly Dictionary<string, ExcelStructuralPointSupport> _supports = new();

		readonly List<ExcelResultInternalForce1D> _internalForces = new();
		readonly Dictionary<string, ExcelStructuralCurveMemberVarying> _membersVarying = new();

		readonly Dictionary<string, ExcelStructuralSurfaceMember> _surfaceMembers = new();
		readonly Dictionary<string, ExcelStructuralSurfaceMemberOpening> _surfaceMemberOpenings = new();
		/// <summary>
		/// Threshold in base units (newtons or newton-metres) at or above which a result component
		/// is treated as infinite.
		/// </summary>
		private double maxValue = 9.99e10;
		/// <summary>
		/// Keyed by GUID; a repeated Id overwrites the earlier object.
		/// </summary>
		private readonly Dictionary<Guid, ExcelObjectBase> _objects = new ();

		public ExcelModelWrapper(ExcelModel model)
		{
			var logger = SafIomLogger.GetLogger();
			logger.LogDebug("Initializing...");

			// Every object goes through Add, whether or not it was also indexed by GUID.
			foreach (var obj in model.Objects)
			{
				if (obj is ExcelObjectBase excelObj)
				{
					_objects[excelObj.Id] = excelObj;
				}
				Add(obj);
			}

			logger.LogDebug($"Initialized, {model.Objects.Count} objects processed");
		}

		/// <summary>
		/// Dispatches on runtime type; a repeated name overwrites the earlier entry, and types not
		/// listed here are ignored.
		/// </summary>
		private void Add(IExcelModuleObject obj)
		{
			switch (obj)
			{
				case ExcelStructuralPointConnection point:
					_points[point.Name] = point;
					break;

				case ExcelStructuralCurveMember member:
					_members[member.Name] = member;
					break;

				case ExcelStructuralMaterial material:
					_materials[material.Name] = material;
					break;

				case ExcelStructuralCrossSection crossSection:
					_crossSections[crossSection.Name] = crossSection;
					break;

				case ExcelStructuralLoadCase loadCase:
					_loadCases[loadCase.Name] = loadCase;
					break;

				case ExcelStructuralLoadGroup loadGroup:
					_loadGroups[loadGroup.Name] = loadGroup;
					break;

				case ExcelStructuralLoadCombination loadCombination:
					_loadCombinations[loadCombination.Name] = loadCombination;
					break;

				case ExcelStructuralPointSupport supports:
					_supports[supports.Name] = supports;
					break;

				case ExcelModelInformation modelInformation:
					ModelInformation = modelInformation;
					break;

				case ExcelProjectInformation projectInformation:
					ProjectInformation = projectInformation;
					break;

				case ExcelResultInternalForce1D internalForce:
					{
						// Correction runs before the object is added, so the list holds only
						// corrected results.
						CorrectInfinityValues(ref internalForce);
						_internalForces.Add(internalForce);
						break;
					}

				case ExcelStructuralCurveMemberVarying memberVarying:
					_membersVarying[memberVarying.Name] = memberVarying;
					break;

				case ExcelStructuralSurfaceMember member2D:
					_surfaceMembers[member2D.Name] = member2D;
					break;

				case ExcelStructuralSurfaceMemberOpening openings:
					_surfaceMemberOpenings[openings.Name] = openings;
					break;
			}
		}

		/// <summary>
		/// Checks each of the six components separately in base units and resets a flagged
		/// component to zero in its own unit. Null components are skipped because the lifted
		/// comparison yields false. Example: Mx given as 1e8 kN·m is 1e11 N·m, which is at least
		/// 9.99e10, so it becomes 0 kN·m. Only values at or above the threshold are changed.
		/// </summary>
		private void CorrectInfinityValues(ref ExcelResultInternalForce1D internalForce)
		{
			if (internalForce.N?.Newtons >= maxValue)
			{
				internalForce.N = new UnitsNet.Force(0, internalForce.N.Value.Unit);
			}
			if (internalForce.Mx?.NewtonMeters >= maxValue)
			{
				internalForce.Mx = new UnitsNet.Torque(0, internalForce.Mx.Value.Unit);
			}
			if (internalForce.My?.NewtonMeters >= maxValue)
			{
				internalForce.My = new UnitsNet.Torque(0, internalForce.My.Value.Unit);
			}
			if (internalForce.Mz?.NewtonMeters >= maxValue)
			{
				internalForce.Mz = new UnitsNet.Torque(0, internalForce.Mz.Value.Unit);
			}
			if (internalForce.Vy?.Newtons >= maxValue)
			{
				internalForce.Vy = new UnitsNet.Force(0, internalForce.Vy.Value.Unit);
			}
			if (internalForce.Vz?.Newtons >= maxValue)
			{
				internalForce.Vz = new UnitsNet.Force(0, internalForce.Vz.Value.Unit);
			}
		}

		/// <summary>
		/// Returns the internal dictionary itself, so changes made by callers affect later GetPoint
		/// lookups.
		/// </summary>
		public Dictionary<string, ExcelStructuralPointConnection> GetAllPoints()
		{
			return _points;
		}

		public IEnumerable<ExcelStructuralCurveMember> GetAllMembers()
		{
			return _members.Values;
		}

		/// <summary>
		/// Like the other single-name getters, this throws KeyNotFoundException when the name was
		/// not loaded.
		/// </summary>
		public ExcelStructuralLoadCombination GetLoadCombination(string safName)
		{
			return _loadCombinations[safName];
		}

		public IEnumerable<ExcelStructuralLoadCombination> GetAllLoadCombinations()
		{
			return _loadCombinations.Values;
		}

		public ExcelStructuralLoadCase GetLoadCase(string safName)
		{
			return _loadCases[safName];
		}

		public ExcelStructuralLoadGroup GetLoadGroup(string safName)
		{
			return _loadGroups[safName];
		}

		public ExcelStructuralCrossSection GetCrossSection(string safName)
		{
			return _crossSections[safName];
		}

		public ExcelStructuralMaterial GetMaterial(string safName)
		{
			return _materials[safName];
		}

		public ExcelStructuralPointConnection GetPoint(string safName)
		{
			return _points[safName];
		}

		/// <summary>
		/// Results keep their input order and may repeat, because they are listed rather than
		/// keyed.
		/// </summary>
		public IEnumerable<ExcelResultInternalForce1D> GetAllInternalForces()
		{
			return _internalForces;
		}

		public IEnumerable<ExcelStructuralPointSupport> GetAllSupports()
		{
			return _supports.Values;
		}

		public ExcelStructuralCurveMemberVarying GetMemberVarying(string safName)
		{
			return _membersVarying[safName];
		}

		public IEnumerable<ExcelStructuralSurfaceMember> GetAllMembers2D()
		{
			return _surfaceMembers.Values;
		}

		public ExcelStructuralSurfaceMember GetMember2D(string safName)
		{
			return _surfaceMembers[safName];
		}

		public IEnumerable<ExcelStructuralSurfaceMemberOpening> GetAllMember2DOpenings()
		{
			return _surfaceMemberOpenings.Values;
		}

		/// <summary>
		/// Falls back to the enum's default value when no model information was loaded.
		/// </summary>
		public ExcelSystemOfUnits GetSystemOfUnits() => ModelInformation?.SystemOfUnits ?? default;

		/// <summary>
		/// Works for any ExcelObjectBase, whatever its type, unlike the name getters.
		/// </summary>
		public ExcelObjectBase GetObject(Guid guid)
		{
			if (_objects.TryGetValue(guid, out var obj))
			{
				return obj;
			}

			SafIomLogger.GetLogger().LogInformation($"Object '{guid}' does not exist");
			return null;
		}
	}
}

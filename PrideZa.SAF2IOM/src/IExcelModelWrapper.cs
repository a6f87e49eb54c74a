/*
 * Gives access to the objects of one SAF Excel model: the GetAll members return every object of a
 * kind, the single-object getters resolve one object by its SAF name, and GetObject resolves one
 * by its SAF id.
 */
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
	/// The objects of an ExcelModel by kind and SAF name, or by SAF id.
	/// </summary>
	internal interface IExcelModelWrapper
	{
		ExcelProjectInformation ProjectInformation { get; }
		ExcelModelInformation ModelInformation { get; }

		Dictionary<string, ExcelStructuralPointConnection> GetAllPoints();
		/// <summary>
		/// SAFModel reads each member's CrossSection and its Nodes, a ';'-separated list of point
		/// names, from these objects.
		/// </summary>
		IEnumerable<ExcelStructuralCurveMember> GetAllMembers();
		ExcelStructuralLoadCombination GetLoadCombination(string safName);
		IEnumerable<ExcelStructuralLoadCombination> GetAllLoadCombinations();
		ExcelStructuralLoadCase GetLoadCase(string safName);
		ExcelStructuralLoadGroup GetLoadGroup(string safName);
		ExcelStructuralCrossSection GetCrossSection(string safName);
		ExcelStructuralMaterial GetMaterial(string safName);
		ExcelStructuralPointConnection GetPoint(string safName);
		/// <summary>
		/// SAFModel groups these rows by their Member name and resolves each row's LoadCase by
		/// name.
		/// </summary>
		IEnumerable<ExcelResultInternalForce1D> GetAllInternalForces();
		IEnumerable<ExcelStructuralPointSupport> GetAllSupports();
		ExcelStructuralCurveMemberVarying GetMemberVarying(string safName);
		IEnumerable<ExcelStructuralSurfaceMember> GetAllMembers2D();
		ExcelStructuralSurfaceMember GetMember2D(string safName);
		IEnumerable<ExcelStructuralSurfaceMemberOpening> GetAllMember2DOpenings();
		ExcelSystemOfUnits GetSystemOfUnits();
		/// <summary>
		/// Takes the same Guid Id that SAFModel uses as its cache key.
		/// </summary>
		ExcelObjectBase GetObject(Guid guid);
	}
}

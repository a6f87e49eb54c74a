// Stand-in for the SAF data-access library: the objects read from a SAF workbook, one per row of its sheets.
using System;
using System.Collections.Generic;
using SAF.DataAccess.Contracts;
using SAF.DataAccess.Models.Enums;

namespace SAF.DataAccess.Models
{
	public class ExcelModel
	{
		public List<IExcelModuleObject> Objects { get; } = new List<IExcelModuleObject>();
	}

	/// <summary>An object with the SAF id of its row (column Id).</summary>
	public abstract class ExcelObjectBase : IExcelModuleObject
	{
		public Guid Id { get; set; }
	}

	/// <summary>Sheet ProjectInformation.</summary>
	public class ExcelProjectInformation : IExcelModuleObject
	{
	}

	/// <summary>Sheet ModelInformation.</summary>
	public class ExcelModelInformation : IExcelModuleObject
	{
		public ExcelSystemOfUnits SystemOfUnits { get; set; }
	}
}

namespace SAF.DataAccess.Models.Enums
{
	public enum ExcelSystemOfUnits
	{
		Metric,
		Imperial,
	}
}

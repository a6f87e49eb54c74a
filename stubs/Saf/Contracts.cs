// Stand-in for the SAF data-access library: the import service and what the model it returns holds.
using System.IO;
using SAF.DataAccess.Models;

namespace SAF.DataAccess.Contracts
{
	/// <summary>Reads a SAF workbook (.xlsx) into an ExcelModel.</summary>
	public interface IExcelImportService
	{
		ExcelModel Import(Stream stream);
	}

	/// <summary>One row of a sheet of the workbook.</summary>
	public interface IExcelModuleObject
	{
	}
}

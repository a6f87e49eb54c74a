// Stand-in for the SAF data-access library: reads a SAF workbook. Each sheet named after a model class (its name without "Excel")
// gives one object per row; the first row names the properties, a unit in brackets ("X [m]") gives the unit of a quantity's values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using ExcelDataReader;
using SAF.DataAccess.Contracts;
using SAF.DataAccess.Models;
using SAF.Infrastructure.Events;
using UnitsNet;

namespace SAF.DataAccess
{
	public class ExcelImportService : IExcelImportService
	{
		private static readonly Dictionary<string, Type> ObjectTypes = typeof(IExcelModuleObject).Assembly.GetTypes()
			.Where(t => typeof(IExcelModuleObject).IsAssignableFrom(t) && !t.IsAbstract && t.Name.StartsWith("Excel", StringComparison.Ordinal))
			.ToDictionary(t => t.Name.Substring("Excel".Length), StringComparer.OrdinalIgnoreCase);

		private readonly IEventService _events;

		public ExcelImportService(IEventService events) => _events = events;

		public ExcelModel Import(Stream stream)
		{
			var model = new ExcelModel();
			using (IExcelDataReader reader = ExcelReaderFactory.CreateOpenXmlReader(stream))
			{
				do
				{
					if (!ObjectTypes.TryGetValue(reader.Name, out Type type))
					{
						Log(LogEvent.Level.Warn, $"Sheet '{reader.Name}' is not a SAF sheet; skipped.");
						continue;
					}
					int count = model.Objects.Count;
					if (reader.Read())
					{
						Action<object, object>[] columns = Enumerable.Range(0, reader.FieldCount).Select(i => Column(type, Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture))).ToArray();
						while (reader.Read())
						{
							var obj = (IExcelModuleObject)Activator.CreateInstance(type);
							if (obj is ExcelObjectBase withId)
							{
								withId.Id = Guid.NewGuid();
							}
							for (int i = 0; i < columns.Length; i++)
							{
								if (reader.GetValue(i) is object value)
								{
									columns[i]?.Invoke(obj, value);
								}
							}
							model.Objects.Add(obj);
						}
					}
					Log(LogEvent.Level.Info, $"Sheet '{reader.Name}': {model.Objects.Count - count} objects.");
				}
				while (reader.NextResult());
			}
			return model;
		}

		/// <summary>Sets the property that the header names (spaces aside, in any case) from a cell's value; null for a column of no property.</summary>
		private Action<object, object> Column(Type type, string header)
		{
			string[] parts = header.Split('[', ']');
			string name = parts[0].Replace(" ", "");
			PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
			if (property == null)
			{
				Log(LogEvent.Level.Debug, $"Column '{header}' of {type.Name} is not read.");
				return null;
			}
			Type valueType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
			if (typeof(IQuantity).IsAssignableFrom(valueType))
			{
				var info = (QuantityInfo)valueType.GetProperty("Info", BindingFlags.Public | BindingFlags.Static).GetValue(null);
				Enum unit = parts.Length > 1 ? UnitParser.Default.Parse(parts[1].Trim(), info.BaseUnitInfo.Value.GetType()) : info.BaseUnitInfo.Value;
				return (obj, value) => property.SetValue(obj, Quantity.From(Convert.ToDouble(value, CultureInfo.InvariantCulture), unit));
			}
			if (valueType == typeof(Guid))
			{
				return (obj, value) => property.SetValue(obj, Guid.Parse(Convert.ToString(value, CultureInfo.InvariantCulture)));
			}
			if (valueType.IsEnum)
			{
				return (obj, value) => property.SetValue(obj, Enum.Parse(valueType, Convert.ToString(value, CultureInfo.InvariantCulture), true));
			}
			return (obj, value) => property.SetValue(obj, Convert.ChangeType(value, valueType, CultureInfo.InvariantCulture));
		}

		private void Log(LogEvent.Level level, string message) => _events.Publish(new LogEvent(level, message));
	}
}

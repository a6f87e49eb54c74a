/*
 * Appends UTF-8 text lines to a file in the user's Personal folder and deletes any earlier file
 * when a logger is constructed. LogWithCaller tags each message with the first stack frame whose
 * method belongs neither to this class nor to an ignored type, matched by name prefix.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace PrideZa.IoC
{
	internal class SimpleLogger
	{
		private readonly string logFilePath;

		private readonly string thisTypeName;

		private readonly string[] typesToIgnore;

		internal SimpleLogger(string logFileName, params Type[] typesToIgnore)
		{
			logFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + logFileName;

			File.Delete(logFilePath);

			thisTypeName = GetType().FullName;

			this.typesToIgnore = typesToIgnore.Select(t => t.FullName).ToArray();
        }

		internal void LogLine(string message)
		{
			File.AppendAllText(logFilePath, message + Environment.NewLine, Encoding.UTF8);
        }

		internal void LogWithCaller(string message)
		{
			var (caller, line) = GetCaller();
			LogLine($"{message}, caller = '{caller} (line {line})'");
		}

		internal (string, string) GetCaller(string ignore = null)
		{
			// Only frames that carry a drive-letter file path and a line number match; group 1
			// holds the method name and group 4 the line.
			var path = Regex.Matches(Environment.StackTrace, @"\s*at\s+([^\(]+)\(([^\)]*)\)\s+in\s+([A-Z]{1}:[^:]+):line ([0-9]+)\s*")
						.OfType<Match>()
						.FirstOrDefault(m => !ShouldBeIgnored(m.Groups[1].Value));

			// Both parts are null when no frame qualifies.
			return (path?.Groups[1].Value, path?.Groups[4].Value);
		}

		private bool ShouldBeIgnored(string typeName) =>
			IsThisType(typeName) || IsInTheIgnoreList(typeName);

		private bool IsThisType(string typeName) =>
			typeName.StartsWith(thisTypeName);

		private bool IsInTheIgnoreList(string typeName)
		{
			var result = false;

			foreach (var typeToIgnore in typesToIgnore)
			{
				if (!typeName.StartsWith(typeToIgnore))
					continue;

				result = true;
				break;
			}

			return result;
		}
	}
}

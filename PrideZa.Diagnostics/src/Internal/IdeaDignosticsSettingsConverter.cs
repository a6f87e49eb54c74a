/*
 * Resolves logger severities: a dotted logger name is trimmed from most to least specific until
 * the local map has a level for it, else the global default applies; severity words map to
 * LogLevel case-insensitively, synonyms sharing a level.
 */
using PrideZa.Diagnostics.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PrideZa.Diagnostics.Internal
{
	public static class IdeaDignosticsSettingsConverter
	{
		public static LogLevel GetRequiredLogLevelByLoggerName(string name, Dictionary<string, LogLevel> LocalSeverities, LogLevel GlobalLoggerSeverity)
		{
			// For "a.b.c" the loop checks "a.b.c", then "a.b"; "a" has no dot, so it exits the
			// loop and is checked below.
			if (name.Contains('.'))
			{
				while (name.LastIndexOf('.') != -1)
				{
					if (LocalSeverities.ContainsKey(name))
					{
						return LocalSeverities.First(x => x.Key == name).Value;
					}

					name = name.Substring(0, name.LastIndexOf('.'));
				}
			}

			if (LocalSeverities.ContainsKey(name))
			{
				return LocalSeverities.First(x => x.Key == name).Value;
			}
			return GlobalLoggerSeverity;
		}

		public static LogLevel GetLogLevelFromString(string level)
		{
			// Invariant lowering keeps matching independent of the current culture's casing rules.
			switch (level.ToLower(CultureInfo.InvariantCulture))
			{
				case "verbose":
				case "trace":
					return LogLevel.Trace;
				case "debug":
					return LogLevel.Debug;
				case "information":
					return LogLevel.Information;
				case "warning":
					return LogLevel.Warning;
				case "error":
					return LogLevel.Error;
				case "fatal":
				case "critical":
					return LogLevel.Critical;
				default:
					throw new ArgumentException("Unsupported logging severity value \"" + level + "\".");
			}
		}
	}
}

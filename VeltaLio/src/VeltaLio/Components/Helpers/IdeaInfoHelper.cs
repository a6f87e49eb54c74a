/*
 * Finds the folder of the newest installed IDEA StatiCa application from the machine registry,
 * returning null when any step finds nothing.
 */
using Microsoft.Win32;
using System;
using System.IO;

namespace VeltaLio.Components.Helpers;

public static class IdeaInfoHelper
{
    public static string GetIdeaDirFromRegistries()
    {
        using var bin = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\IDEA StatiCa");
        if (bin != null)
        {
            var path = bin.GetValue("CurrentInstallDir")?.ToString();
            if (path is not null)
            {
                var appName = "IDEA StatiCa"; 

                var directory = new DirectoryInfo(path);

                // Walks upward from the install path, checking that folder itself first, until it
                // finds a folder named IDEA StatiCa in any letter case; it becomes null after the
                // drive root.
                while (directory is not null && !directory.Name.Equals(appName, StringComparison.OrdinalIgnoreCase))
                {
                    directory = directory.Parent;
                }

                if (directory is not null)
                {

                    var potentialAppPath = directory.GetDirectories("StatiCa*");
                    DirectoryInfo? bestPathDir = null;
                    Version? bestPathVersion = null;
                    foreach (var appPath in potentialAppPath)
                    {
                        // A folder named StatiCa 24.0 leaves 24.0, which parses. StatiCa 24 leaves
                        // 24, which Version.TryParse rejects because it needs at least a major and
                        // minor part, so that folder is skipped.
                        var dirName = appPath.Name.Replace("StatiCa ", "").Trim();
                        if (Version.TryParse(dirName, out var version))
                        {
                            // Keeps the highest version, for example 24.0 over 23.1; when versions
                            // are equal, the first one listed stays.
                            if (bestPathVersion == null || version > bestPathVersion)
                            {
                                bestPathVersion = version;
                                bestPathDir = appPath;
                            }
                        }
                    }

                    // Null when no subfolder name parsed as a version.
                    return bestPathDir?.FullName;
                }
            }
        }

        return null;
    }
}

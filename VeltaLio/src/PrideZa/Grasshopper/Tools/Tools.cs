using System;
using System.IO;
using System.Linq;
using Grasshopper.Kernel;

namespace PrideZa.Grasshopper
{
    /// <summary>
    /// Helpers of the components: the description of an integer input that picks an enum value,
    /// and the folder of the Grasshopper file.
    /// </summary>
    public static class Tools
    {
        /// <summary>The enum's names and values, and the description text that lists them.</summary>
        public static string ListEnums(Type enumType, out string[] names, out int[] values)
        {
            names = Enum.GetNames(enumType);
            values = Enum.GetValues(enumType).Cast<object>().Select(Convert.ToInt32).ToArray();
            return CreateEnumString(enumType.Name, names, values);
        }

        /// <summary>The title, then one line "value: name" for each option.</summary>
        public static string CreateEnumString(string title, string[] names, int[] values) =>
            title + string.Concat(names.Select((name, i) => Environment.NewLine + values[i] + ": " + name));

        /// <summary>The folder of the document's file; empty while the document is not saved.</summary>
        public static string GetGhFileDirectory(GH_Component component)
        {
            string filePath = component.OnPingDocument()?.FilePath;
            return string.IsNullOrEmpty(filePath) ? string.Empty : Path.GetDirectoryName(filePath);
        }
    }
}

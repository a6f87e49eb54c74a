/*
 * Reads an embedded resource of the executing assembly and returns its whole content as text; the
 * name must be the full manifest resource name.
 */
using System.IO;
using System.Reflection;

namespace PrideZa.IOM2Rhino
{
    internal static class ResourceTools
    {
        internal static string GetResourceFileAsString(string resourceName)
        {
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }


        }
    }
}

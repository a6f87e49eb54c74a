using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace TemplateMapping
{
    /// <summary>
    /// The parameter mappings of a working directory: one JSON file for each Tekla detail, named after it
    /// (<c>144.json</c>), that maps the detail's attribute names to the template's parameter keys:
    /// <c>{ "tpl1": "PlateThickness", "mat": "PlateMaterial" }</c>.
    /// </summary>
    public class ParameterMapper
    {
        private readonly Dictionary<string, Dictionary<string, string>> _details = new Dictionary<string, Dictionary<string, string>>();

        public ParameterMapper(string workingDirectory)
        {
            foreach (string file in Directory.GetFiles(workingDirectory, "*.json"))
            {
                _details[Path.GetFileNameWithoutExtension(file)] = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(file));
            }
        }

        /// <summary>
        /// The parameters of the detail's mapped attributes, in the mapping's order; the attributes are
        /// <c>name=value</c> pairs separated by semicolons or line breaks, and a number is given as a number.
        /// </summary>
        public List<KeyValuePair<string, object>> ToIdea(string detail, string rawAttributes)
        {
            var attributes = new Dictionary<string, string>();
            foreach (string[] pair in rawAttributes.Split(new[] { ';', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(a => a.Split(new[] { '=' }, 2)).Where(a => a.Length == 2))
            {
                attributes[pair[0].Trim()] = pair[1].Trim();
            }

            return Mapping(detail).Where(m => attributes.ContainsKey(m.Key))
                .Select(m => new KeyValuePair<string, object>(m.Value,
                    double.TryParse(attributes[m.Key], NumberStyles.Float, CultureInfo.InvariantCulture, out double number) ? number : (object)attributes[m.Key]))
                .ToList();
        }

        /// <summary>The detail's attribute names and values of the mapped parameters, in the parameters' order.</summary>
        public List<KeyValuePair<string, string>> FromIdea(string detail, List<KeyValuePair<string, object>> parameters)
        {
            var mapping = Mapping(detail);
            return parameters.SelectMany(p => mapping.Where(m => m.Value == p.Key)
                .Select(m => new KeyValuePair<string, string>(m.Key, Convert.ToString(p.Value, CultureInfo.InvariantCulture)))).ToList();
        }

        private Dictionary<string, string> Mapping(string detail) =>
            _details.TryGetValue(detail, out var mapping) ? mapping : throw new KeyNotFoundException($"No parameter mapping for detail '{detail}'.");
    }
}

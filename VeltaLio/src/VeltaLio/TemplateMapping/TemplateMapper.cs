using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace TemplateMapping
{
    /// <summary>
    /// A template connectivity mapping, read from a JSON file: for each template name, the Tekla details that make
    /// the connection, each with the member groups it joins, in order:
    /// <c>{ "EndPlates": [ { "Detail": "144", "Groups": [ "Column", "Beam" ] } ] }</c>
    /// </summary>
    public class TemplateMapper
    {
        private readonly Dictionary<string, List<DetailGroups>> _templates;

        public TemplateMapper(string mappingJsonPath)
        {
            _templates = JsonConvert.DeserializeObject<Dictionary<string, List<DetailGroups>>>(File.ReadAllText(mappingJsonPath));
        }

        /// <summary>
        /// The template's details and, for each, the ids of the members of its groups, group by group;
        /// the members are given by id and by group, index to index.
        /// </summary>
        public (List<string> details, List<List<int>> groups) MapDetails(string templateName, List<int> memberIds, List<string> identifiers)
        {
            if (!_templates.TryGetValue(templateName, out List<DetailGroups> details))
            {
                throw new KeyNotFoundException($"Template '{templateName}' is not in the mapping file.");
            }

            var members = memberIds.Zip(identifiers, (id, group) => (id, group)).ToList();
            return (details.Select(d => d.Detail).ToList(),
                details.Select(d => d.Groups.SelectMany(g => members.Where(m => m.group == g).Select(m => m.id)).ToList()).ToList());
        }

        private class DetailGroups
        {
            public string Detail = "";
            public List<string> Groups = new List<string>();
        }
    }
}

using System;
using System.Collections;
using System.Globalization;
using System.Linq;

namespace PrideZa.ConnectionApi.Client
{
    public static class ClientUtils
    {
        /// <summary>
        /// A parameter as it goes into a path, query or header: invariant culture, lower-case booleans,
        /// list items joined by commas.
        /// </summary>
        public static string ParameterToString(object obj)
        {
            switch (obj)
            {
                case bool b:
                    return b ? "true" : "false";
                case string s:
                    return s;
                case IEnumerable items:
                    return string.Join(",", items.Cast<object>().Select(ParameterToString));
                default:
                    return Convert.ToString(obj, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// A query parameter; with the "multi" format each item of a list is sent under the name again.
        /// </summary>
        public static Multimap<string, string> ParameterToMultiMap(string collectionFormat, string name, object value)
        {
            var parameters = new Multimap<string, string>();
            if (collectionFormat == "multi" && value is IEnumerable items && !(value is string))
            {
                foreach (object item in items)
                {
                    parameters.Add(name, ParameterToString(item));
                }
            }
            else
            {
                parameters.Add(name, ParameterToString(value));
            }
            return parameters;
        }

        /// <summary>The JSON type where the operation accepts it, else the first one; null for none.</summary>
        public static string SelectHeaderContentType(string[] contentTypes)
        {
            return contentTypes.FirstOrDefault(t => t.StartsWith("application/json", StringComparison.OrdinalIgnoreCase))
                ?? contentTypes.FirstOrDefault();
        }

        /// <summary>All the types the operation accepts; null for none.</summary>
        public static string SelectHeaderAccept(string[] accepts)
        {
            return accepts.Length == 0 ? null : string.Join(",", accepts);
        }
    }
}

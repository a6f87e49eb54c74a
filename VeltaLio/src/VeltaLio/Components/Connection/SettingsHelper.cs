using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

namespace VeltaLio.Components.Connection
{
    /// <summary>
    /// Round trips are lossy: float, long and decimal all return as double.
    /// </summary>
    public static class SettingsHelper
    {
        /// <summary>
        /// Converts a .NET Dictionary to Grasshopper Tree data structure
        /// </summary>
        public static GH_Structure<IGH_Goo> ConvertDictionaryToStructure(Dictionary<string, object> dictionary)
        {
            // An empty dictionary yields an empty tree with no branches.
            GH_Structure<IGH_Goo> result = new GH_Structure<IGH_Goo>();
            int branchIndex = 0;

            foreach (var pair in dictionary)
            {
                // Each pair gets its own branch {i} holding exactly two items, the key at index 0
                // and its value at index 1, in the dictionary's enumeration order.
                GH_Path path = new GH_Path(branchIndex);

                // Add the key
                result.Append(new GH_String(pair.Key), path);

                // Add the value with appropriate type
                result.Append(ConvertToGrasshopperType(pair.Value), path);

                branchIndex++;
            }

            return result;
        }

        /// <summary>
        /// Converts a Grasshopper IGH_Goo object to its basic .NET value
        /// For GH_String: returns string
        /// For GH_Boolean: returns bool
        /// For GH_Number or GH_Integer: returns double/int
        /// For GH_ObjectWrapper: returns the wrapped object
        /// </summary>
        public static object ConvertFromGrasshopperToValue(IGH_Goo value)
        {
            if (value == null)
                return null;

            // Handle specific Grasshopper types
            if (value is GH_String ghString)
                return ghString.Value;

            if (value is GH_Boolean ghBoolean)
                return ghBoolean.Value;

            // GH_Number is tested before GH_Integer, so a number comes back as double and an
            // integer as int.
            if (value is GH_Number ghNumber)
                return ghNumber.Value;

            if (value is GH_Integer ghInteger)
                return ghInteger.Value;

            if (value is GH_ObjectWrapper ghWrapper)
                return ghWrapper.Value;

            // Try to get the Value property via reflection for other types
            var valueProperty = value.GetType().GetProperty("Value");
            if (valueProperty != null)
                return valueProperty.GetValue(value);

            // Fallback - return as string representation
            return value.ToString();
        }

        private static IGH_Goo ConvertToGrasshopperType(object value)
        {
            if (value is string strValue)
                return new GH_String(strValue);

            if (value is bool boolValue)
                return new GH_Boolean(boolValue);

            if (value is int intValue)
                return new GH_Integer(intValue);

            if (value is double doubleValue)
                return new GH_Number(doubleValue);

            if (value is float floatValue)
                return new GH_Number(floatValue);

            // long widens to double, so values beyond 2^53 lose precision; it never becomes a
            // GH_Integer.
            if (value is long longValue)
                return new GH_Number(longValue);

            if (value is decimal decimalValue)
                return new GH_Number((double)decimalValue);

            // For null values, return a string that says "null"
            if (value == null)
                return new GH_String("null");

            // For complex objects, wrap them
            return new GH_ObjectWrapper(value);
        }
    }
}

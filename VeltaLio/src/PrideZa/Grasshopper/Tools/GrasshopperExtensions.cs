/*
 * Gives integer inputs the names of an enum's values so they can be picked by name; the Type
 * overload gets the names and values from Tools.ListEnums and passes them to the array overload.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

namespace PrideZa.Grasshopper
{
    public static class GrasshopperExtensions
    {
        /// <summary>Gives an integer input the names of its values, to pick from.</summary>
        public static void AddNamedValuesFromEnum(this IGH_Param param, string[] names, int[] values)
        {
            // Any parameter that is not an integer input is left unchanged.
            if (!(param is Param_Integer integer)) return;
            // Names and values are paired by index.
            for (int i = 0; i < names.Length; i++)
                integer.AddNamedValue(names[i], values[i]);
        }

        public static void AddNamedValuesFromEnum(this IGH_Param param, Type enumType)
        {
            Tools.ListEnums(enumType, out var names, out var values);
            param.AddNamedValuesFromEnum(names, values);
        }
    }
}

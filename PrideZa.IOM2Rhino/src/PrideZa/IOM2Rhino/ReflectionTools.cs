/*
 * Writes the name of each public field of a type to the console, one per line, prefixed with
 * '-->'.
 */
using System;
using System.Reflection;

namespace PrideZa.IOM2Rhino
{
    public static class ReflectionTools
    {
        private static void FieldInvestigation(Type t)
        {
            foreach (var f in t.GetFields())
            {
                Console.WriteLine("-->{0}", f.Name);
            }
        }
    }
}

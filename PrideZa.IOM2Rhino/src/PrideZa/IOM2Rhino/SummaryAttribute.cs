/*
 * Attribute carrying one read-only text summary, allowed only on properties and at most once per
 * property.
 */
using System;

namespace PrideZa.IOM2Rhino
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class SummaryAttribute:Attribute
    {
        public string Summary { get; }
        public SummaryAttribute(string summary) 
        {
            Summary = summary;
        }

        

    }
}

/*
 * Attributes read by reflection: IomType ties a shape class to its OpenModel cross-section type,
 * and Summary gives a shape's numeric property its display label.
 */
using SyneLin.OpenModel.CrossSection;
using System;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class IomTypeAttribute : Attribute
    {
        public CrossSectionType CrossSectionType { get; }

        public IomTypeAttribute(CrossSectionType type)
        {
            CrossSectionType = type;
        }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class SummaryAttribute : Attribute
    {
        public string Summary { get; }

        public SummaryAttribute(string summary)
        {
            Summary = summary;
        }
    }
}

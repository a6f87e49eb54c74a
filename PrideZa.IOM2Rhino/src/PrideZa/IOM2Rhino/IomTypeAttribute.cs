/*
 * Attribute that tags a member with a single cross-section type, set once when constructed and
 * read-only afterwards.
 */
using SyneLin.OpenModel.CrossSection;
using System;

namespace PrideZa.IOM2Rhino
{
    public class IomTypeAttribute : Attribute
    {
        public CrossSectionType CrossSectionType { get; }

        public IomTypeAttribute(CrossSectionType type)
        {
            CrossSectionType = type;
        }
    }
}

/*
 * Maps an open-model cross-section type to the matching Rhino shape class, either from a full
 * parameter object or from a bare type plus a list of numbers. The parameter-object path first
 * looks for a string parameter named UniqueName. If one is present, the section is treated as a
 * custom named shape whatever its declared type. Types without a case fall back to an empty
 * default shape, and the parameter-object overload also passes a message naming the unsupported
 * type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.IOM2Rhino.RhinoObjects;
using PrideZa.IOM2Rhino.Interfaces;
using SyneLin.OpenModel.CrossSection;
using Parameter = SyneLin.OpenModel.CrossSection.Parameter;
using Rhino.Geometry;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using CrossSectionType = SyneLin.OpenModel.CrossSection.CrossSectionType;

namespace PrideZa.IOM2Rhino.Factories
{
    public static class RhinoCrossSectionShapeFactory
    {
        /// <summary>
        /// Returns the parametric shape type, unlike the public overload. The switch uses the type
        /// from ValidateTypeAgainstParameters, so a RolledI section that carries UniqueName still
        /// yields RhinoCrossSectionShapeByName.
        /// </summary>
        internal static RhinoCrossSectionShapeParametric CreateShape(CrossSectionParameter parameterCrossSection)
        {
            CrossSectionType crossSectionType = ValidateTypeAgainstParameters(parameterCrossSection);
            switch (crossSectionType)
            {
                case CrossSectionType.RolledI:
                    return new RhinoCrossSection_I(parameterCrossSection);
                case CrossSectionType.RolledU:
                    return new RhinoCrossSection_Channel(parameterCrossSection);
                case CrossSectionType.RolledRHS:
                    return new RhinoCrossSection_RHS(parameterCrossSection);
                case CrossSectionType.Angle:
                    return new RhinoCrossSection_Angle(parameterCrossSection);
                case CrossSectionType.RolledCHS:
                    return new RhinoCrossSection_CHS(parameterCrossSection);
                case CrossSectionType.BoxFlange:
                    return new RhinoCrossSection_BoxFl(parameterCrossSection);
                case CrossSectionType.Circle:
                    return new RhinoCrossSection_Circle(parameterCrossSection);
                case CrossSectionType.Rectangle:
                    return new RhinoCrossSection_Rect(parameterCrossSection);
                case CrossSectionType.CFPolygon:
                    return new RhinoCrossSection_CFPolygon(parameterCrossSection);
                case CrossSectionType.WeldedAsymI:
                    return new RhinoCrossSection_Iwn(parameterCrossSection);
                case CrossSectionType.WeldedI:
                    return new RhinoCrossSection_Iw(parameterCrossSection);
                case CrossSectionType.CustomCrossSection:
                    return new RhinoCrossSectionShapeByName(parameterCrossSection);
            }
            // Reached for every type not listed above: for such a type the shape gets the message
            // "Geometry Import of <type> Not Implemented".
            return new RhinoDefaultEmptyShape(parameterCrossSection, "Geometry Import of " + crossSectionType.ToString() + " Not Implemented");
        }




        /// <summary>
        /// Overload for callers holding only a type and raw parameter values, where the list is
        /// passed unchanged to the shape constructor. uniqueName defaults to an empty string and is
        /// read only for CustomCrossSection.
        /// </summary>
        public static RhinoCrossSectionShape CreateShape(CrossSectionType type, List<double> parameters, string uniqueName = "")
        {
            switch (type)
            {
                case CrossSectionType.RolledI:
                    return new RhinoCrossSection_I(parameters);
                case CrossSectionType.RolledU:
                    return new RhinoCrossSection_Channel(parameters);
                case CrossSectionType.RolledRHS:
                    return new RhinoCrossSection_RHS(parameters);
                case CrossSectionType.Angle:
                    return new RhinoCrossSection_Angle(parameters);
                case CrossSectionType.RolledCHS:
                    return new RhinoCrossSection_CHS(parameters);
                case CrossSectionType.BoxFlange:
                    return new RhinoCrossSection_BoxFl(parameters);
                case CrossSectionType.Circle:
                    return new RhinoCrossSection_Circle(parameters);
                case CrossSectionType.Rectangle:
                    return new RhinoCrossSection_Rect(parameters);
                case CrossSectionType.CFPolygon:
                    return new RhinoCrossSection_CFPolygon(parameters);
                case CrossSectionType.WeldedAsymI:
                    return new RhinoCrossSection_Iwn(parameters);
                case CrossSectionType.WeldedI:
                    return new RhinoCrossSection_Iw(parameters);
                case CrossSectionType.CustomCrossSection:
                    // Only this case uses uniqueName, and the parameter list is ignored here.
                    return new RhinoCrossSectionShapeByName( uniqueName);
            }
            // Unlike the other overload, no message is given for an unsupported type.
            return new RhinoDefaultEmptyShape(parameters);
        }

        private static CrossSectionType ValidateTypeAgainstParameters(CrossSectionParameter parameter)
        {
            // The name match ignores case, so "uniquename" also counts. Only ParameterString
            // entries are checked, so a parameter of another kind with that name leaves the
            // declared type in place.
            if (parameter.Parameters.OfType<ParameterString>().Any(p => string.Equals(p.Name, "UniqueName", StringComparison.OrdinalIgnoreCase)))
            {
                return CrossSectionType.CustomCrossSection;
            }
            return parameter.CrossSectionType;
        }
    }
}

/*
 * Stands in for a cross-section shape that has no geometry. It keeps the imported section's type
 * and an import note, and ignores any parameters passed back from Rhino.
 */
using SyneLin.OpenModel.CrossSection;
using Rhino.Geometry;
using System.Collections.Generic;

namespace PrideZa.IOM2Rhino
{
    public class RhinoDefaultEmptyShape : RhinoCrossSectionShapeParametric
    {
        private CrossSectionType _importType = CrossSectionType.Unknown;
        public string ImportNote = "";
        internal RhinoDefaultEmptyShape(CrossSectionParameter css, string importNote)
        {
            _importType = css.CrossSectionType;
            ImportNote = importNote;
        }

        /// <summary>
        /// On this path no section is read, so the reported type stays Unknown.
        /// </summary>
        internal RhinoDefaultEmptyShape(List<double> inputParameters) : base(inputParameters) { }

        public override void FromRhino(List<double> inputParameters) { }

        public override CrossSectionType GetCrossSectionType()
        {
            return _importType;
        }

    }

}

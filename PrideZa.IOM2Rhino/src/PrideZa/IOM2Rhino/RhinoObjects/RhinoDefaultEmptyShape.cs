/*
 * A parametric cross-section shape with no geometry that reports a stored cross-section type and
 * keeps a note from import.
 */
using SyneLin.OpenModel.CrossSection;
using System.Collections.Generic;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoDefaultEmptyShape : RhinoCrossSectionShapeParametric
    {
        /// <summary>
        /// The list-parameter constructor leaves this initial value in place; the other constructor
        /// replaces it with the source parameter's type.
        /// </summary>
        private CrossSectionType _importType = (CrossSectionType)1001;
        public string ImportNote = "";

        internal RhinoDefaultEmptyShape(CrossSectionParameter css, string importNote)
        {
            _importType = css.CrossSectionType;
            ImportNote = importNote;
        }

        internal RhinoDefaultEmptyShape(List<double> inputParameters) : base(inputParameters)
        {
        }

        /// <summary>
        /// Input parameters are ignored, so the shape never changes from Rhino values.
        /// </summary>
        public override void FromRhino(List<double> inputParameters)
        {
            return;
        }

        public override CrossSectionType GetCrossSectionType()
        {
            return _importType;
        }
    }

}

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Grasshopper wrapper that carries a RhinoCrossSectionShape between components; the wrapped
    /// value is shared, not copied.
    /// </summary>
    public class GH_IdeaCrossSectionShape : GH_Goo<RhinoCrossSectionShape>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaCrossSectionShape"/> class
        /// </summary>
        public GH_IdeaCrossSectionShape()
            : base() { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaCrossSectionShape"/> class
        /// </summary>
        public GH_IdeaCrossSectionShape(RhinoCrossSectionShape css)
            : base(css) { }



        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaCrossSectionShape"/> class
        /// </summary>
        public GH_IdeaCrossSectionShape(GH_IdeaCrossSectionShape ghShape)
            : base(ghShape.Value) { }



        public override string ToString()
        {
            // Throws if the wrapper was built with the parameterless constructor, since Value is
            // then null.
            return this.Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            // The copy wraps the same shape instance, so edits through either wrapper are seen by
            // both.
            return new GH_IdeaCrossSectionShape(this);
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IDEACrossSectionShape"; }
        }

        public override string TypeName
        {
            get { return "IdeaStatiCaCrossSectionShape"; }
        }

        /// <summary>
        /// Reports failure, so nothing is restored when a saved definition is reopened.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        /// <summary>
        /// Reports success without writing anything, so saving never fails on this type.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
    }
}

/*
 * Wraps a RhinoCrossSectionShape as Grasshopper data. ToString defers to the shape's own text,
 * Duplicate builds a new wrapper around the same Value through the copy constructor, and the two
 * type strings are the labels users see.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino.RhinoObjects;
using Rhino.Geometry;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaCrossSectionShape : GH_Goo<RhinoCrossSectionShape>
    {
        public GH_IdeaCrossSectionShape()
        {
        }
        public GH_IdeaCrossSectionShape(RhinoCrossSectionShape css) : base(css)
        {
        }
        public GH_IdeaCrossSectionShape(GH_IdeaCrossSectionShape ghShape) : base(ghShape.Value) { }

        public override string ToString()
        {
            return (Value).ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaCrossSectionShape(this);
        }

        /// <summary>
        /// Reports valid for every Value, including null, because nothing here inspects the shape.
        /// </summary>
        public override bool IsValid => true;

        public override string TypeDescription => "IDEACrossSectionShape";

        public override string TypeName => "IdeaStatiCaCrossSectionShape";

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
    }
}

/*
 * Wraps a RhinoCrossSectionShape as plain Grasshopper data so a section outline can be passed
 * between components. It has only the standard Goo members and no export, geometry or id
 * accessors.
 */
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    public class GH_IdeaCrossSectionShape: GH_Goo<RhinoCrossSectionShape>
    {
        #region constructors
        public GH_IdeaCrossSectionShape() { }
        public GH_IdeaCrossSectionShape(RhinoCrossSectionShape css) : base(css) { }
        public GH_IdeaCrossSectionShape(GH_IdeaCrossSectionShape ghShape) : base(ghShape.Value) { }
        #endregion
        #region properties

        public override string ToString() => Value.ToString();
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaCrossSectionShape(this);
        }
        /// <summary>
        /// Reports valid for every instance without checking the shape.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                return true;
            }
        }
        public override string TypeDescription
        {
            get { return "IDEACrossSectionShape"; }
        }

        public override string TypeName
        {
            get { return "IdeaStatiCaCrossSectionShape"; }
        }


        #endregion properties

        #region Reading and Writing
        /// <summary>
        /// Read returns false without restoring data; Write stores nothing and returns true.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader) { return false; }
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        #endregion Reading and Writing
    }
}

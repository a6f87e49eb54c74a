using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Wrapper for one combination item; it carries no id, name or guid.
    /// </summary>
    public class GH_IdeaLoadCombinationItem : GH_Goo<RhinoLoadCombinationItem>, IGH_IdeaLoading
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaLoadCombinationItem"/> class
        /// </summary>
        public GH_IdeaLoadCombinationItem()
            : base() { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaLoadCombinationItem"/> class
        /// </summary>
        public GH_IdeaLoadCombinationItem(RhinoLoadCombinationItem LoadCombinationItem)
            : base(LoadCombinationItem) { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaLoadCombinationItem"/> class
        /// </summary>
        public GH_IdeaLoadCombinationItem(GH_IdeaLoadCombinationItem ghLoadCombinationItem)
            : base(ghLoadCombinationItem.Value) { }


        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            // Shares the same item instance.
            return new GH_IdeaLoadCombinationItem(this);
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IDEALoadCombinationItem"; }
        }

        public override string TypeName
        {
            get { return "IdeaStatiCaLoadCombinationItem"; }
        }

        /// <summary>
        /// Nothing is read back, so the item is empty after a file is reopened.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        /// <summary>
        /// Reports success while writing nothing.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

    }
}

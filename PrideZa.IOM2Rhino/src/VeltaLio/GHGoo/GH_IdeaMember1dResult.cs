using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Wrapper for a member result; the wrapped object is shared, never cloned.
    /// </summary>
    public class GH_IdeaMember1dResult : GH_Goo<RhinoMemberResult>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaMember1dResult"/> class
        /// </summary>
        public GH_IdeaMember1dResult()
            : base() { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaMember1dResult"/> class
        /// </summary>
        public GH_IdeaMember1dResult(RhinoMemberResult Member1dResult)
            : base(Member1dResult) { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaMember1dResult"/> class
        /// </summary>
        public GH_IdeaMember1dResult(GH_IdeaMember1dResult ghMember1dResult)
            : base(ghMember1dResult.Value) { }


        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            // Refers to the same RhinoMemberResult.
            return new GH_IdeaMember1dResult(this);
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IDEAMember1dResult"; }
        }

        public override string TypeName
        {
            get { return "IdeaStatiCaMember1dResult"; }
        }

        /// <summary>
        /// Always fails; nothing is read back from a file.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        /// <summary>
        /// Reports success without storing the result.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
    }
}

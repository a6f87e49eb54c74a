using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Wrapper for one member's loading result; it is only passed between components.
    /// </summary>
    public class GH_IdeaMember1dLoadingResult : GH_Goo<RhinoMemberLoadingResult>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaMember1dLoadingResult"/> class
        /// </summary>
        public GH_IdeaMember1dLoadingResult()
            : base() { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaMember1dLoadingResult"/> class
        /// </summary>
        public GH_IdeaMember1dLoadingResult(RhinoMemberLoadingResult Member1dLoadingResult)
            : base(Member1dLoadingResult) { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaMember1dLoadingResult"/> class
        /// </summary>
        public GH_IdeaMember1dLoadingResult(GH_IdeaMember1dLoadingResult ghMember1dLoadingResult)
            : base(ghMember1dLoadingResult.Value) { }


        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            // The copy shares the result object.
            return new GH_IdeaMember1dLoadingResult(this);
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IDEAMember1dLoadingResult"; }
        }

        public override string TypeName
        {
            get { return "IdeaStatiCaMember1dLoadingResult"; }
        }

        /// <summary>
        /// Always fails, so results are not restored from a saved file.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        /// <summary>
        /// Writes nothing; results must be recomputed after reopening.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
    }
}

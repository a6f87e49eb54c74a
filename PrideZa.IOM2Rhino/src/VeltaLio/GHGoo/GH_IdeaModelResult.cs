using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Wrapper for the model results; the value is shared between copies.
    /// </summary>
    public class GH_IdeaModelResult : GH_Goo<RhinoModelResult>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaModelResult"/> class
        /// </summary>
        public GH_IdeaModelResult()
            : base() { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaModelResult"/> class
        /// </summary>
        public GH_IdeaModelResult(RhinoModelResult modelResult)
            : base(modelResult) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaModelResult"/> class
        /// </summary>
        public GH_IdeaModelResult(GH_IdeaModelResult ghModelResult)
            : base(ghModelResult.Value) { }


        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            // The copy refers to the same result object.
            return new GH_IdeaModelResult(this);
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IDEAModelResult"; }
        }

        public override string TypeName
        {
            get { return "IdeaStatiCaModelResult"; }
        }

        /// <summary>
        /// Always fails; results must be recomputed after a file is reopened.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        /// <summary>
        /// Writes nothing but reports success.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
    }
}

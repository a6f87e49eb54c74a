/*
 * Wraps a RhinoModelResult as Grasshopper goo so it can travel through component parameters;
 * ToString and Duplicate both work from the held Value.
 */
using Grasshopper;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaModelResult : GH_Goo<RhinoModelResult>
    {
        public GH_IdeaModelResult() : base() { }

        public GH_IdeaModelResult(RhinoModelResult modelResult) : base(modelResult) { }

        /// <summary>
        /// Copy constructor behind Duplicate. It passes the source's Value to the base constructor
        /// rather than building a new RhinoModelResult.
        /// </summary>
        public GH_IdeaModelResult(GH_IdeaModelResult ghModelResult) : base(ghModelResult.Value) { }

        public override string ToString()
        {
            // Value is used without a null check, so this relies on a constructor that supplied
            // one; after the parameterless constructor it has nothing to format.
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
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

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Wrapper for a RhinoModelBim; its type name and description read "Project".
    /// </summary>
    public class GH_IdeaModelBIM : GH_Goo<RhinoModelBim>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaModelBIM"/> class.
        /// </summary>
        public GH_IdeaModelBIM()
            : base() { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaModelBIM"/> class.
        /// </summary>
        public GH_IdeaModelBIM(RhinoModelBim project)
            : base(project) { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaModelBIM"/> class.
        /// </summary>
        public GH_IdeaModelBIM(GH_IdeaModelBIM ghProject)
            : base(ghProject.Value) { }


        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            // Shares the wrapped model instead of copying it.
            return new GH_IdeaModelBIM(this);
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IDEAProject"; }
        }

        public override string TypeName
        {
            get { return "IdeaStatiCaProject"; }
        }

        /// <summary>
        /// Always fails; this type is not restored from a saved file.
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

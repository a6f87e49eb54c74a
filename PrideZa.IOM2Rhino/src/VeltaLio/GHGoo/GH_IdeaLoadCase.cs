using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;
using System;

namespace VeltaLio.GHGoo
{

    /// <summary>
    /// Wrapper for a RhinoLoadCase, exposed through the loading and open-object interfaces.
    /// </summary>
    public class GH_IdeaLoadCase : GH_Goo<RhinoLoadCase>, IGH_IdeaLoading, IGH_IdeaOpenObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaLoadCase"/> class
        /// </summary>
        public GH_IdeaLoadCase()
            : base() { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaLoadCase"/> class
        /// </summary>
        public GH_IdeaLoadCase(RhinoLoadCase loadCase)
            : base(loadCase) { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaLoadCase"/> class
        /// </summary>
        public GH_IdeaLoadCase(GH_IdeaLoadCase ghLoadCase)
            : base(ghLoadCase.Value) { }


        public override string ToString()
        {
            // Throws if Value is null, as after the parameterless constructor.
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            // Shares the wrapped load case instead of cloning it.
            return new GH_IdeaLoadCase(this);
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IDEALoadCase"; }
        }

        public override string TypeName
        {
            get { return "IdeaStatiCaLoadCase"; }
        }

        /// <summary>
        /// Always reports failure, so load cases are not restored from a saved file.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        // Interface
        public int Id { get { return Value.Id; } }
        public string Name { get { return Value.Name; } }
        /// <summary>
        /// The guid in its default hyphenated form.
        /// </summary>
        public string UId { get { return Value.Guid.ToString(); } }
    }
}

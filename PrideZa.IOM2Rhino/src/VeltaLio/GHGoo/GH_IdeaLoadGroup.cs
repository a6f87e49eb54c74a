using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;
using System;

namespace VeltaLio.GHGoo
{

    /// <summary>
    /// Wrapper for a RhinoLoadGroup; it is an open object but not a loading.
    /// </summary>
    public class GH_IdeaLoadGroup : GH_Goo<RhinoLoadGroup>, IGH_IdeaOpenObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaLoadGroup"/> class
        /// </summary>
        public GH_IdeaLoadGroup()
            : base() { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaLoadGroup"/> class
        /// </summary>
        public GH_IdeaLoadGroup(RhinoLoadGroup loadGroup)
            : base(loadGroup) { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaLoadGroup"/> class
        /// </summary>
        public GH_IdeaLoadGroup(GH_IdeaLoadGroup ghLoadGroup)
            : base(ghLoadGroup.Value) { }


        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            // The copy shares the wrapped group.
            return new GH_IdeaLoadGroup(this);
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IDEALoadGroup"; }
        }

        public override string TypeName
        {
            get { return "IdeaStatiCaLoadGroup"; }
        }

        /// <summary>
        /// Always fails, so groups are not restored from a saved file.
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

/*
 * Wraps a RhinoLoadCombination so it can pass between Grasshopper components as a loading item
 * that can also be opened by its identity. Id, Name and UId are read from Value on every access
 * rather than stored, so they reflect Value at the time of the call. Duplicate and the copy
 * constructor hand over Value itself; nothing else is kept beside it.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;
using System;

namespace VeltaLio.GHGoo
{

    public class GH_IdeaLoadCombination : GH_Goo<RhinoLoadCombination>, IGH_IdeaLoading, IGH_IdeaOpenObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaLoadCombination"/> class
        /// </summary>
        public GH_IdeaLoadCombination()
            : base() { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaLoadCombination"/> class
        /// </summary>
        public GH_IdeaLoadCombination(RhinoLoadCombination loadCombination)
            : base(loadCombination) { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaLoadCombination"/> class
        /// </summary>
        public GH_IdeaLoadCombination(GH_IdeaLoadCombination ghLoadCombination)
            : base(ghLoadCombination.Value) { }


        public override string ToString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// The duplicate wraps this wrapper's Value through the copy constructor; the
        /// RhinoLoadCombination is not copied here.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaLoadCombination(this);
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IDEALoadCombination"; }
        }

        public override string TypeName
        {
            get { return "IdeaStatiCaLoadCombination"; }
        }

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
        /// UId is the string form of Value.Guid, produced again on each read.
        /// </summary>
        public string UId { get { return Value.Guid.ToString(); } }
    }
}

/*
 * Wraps a RhinoLoadCombination as plain Grasshopper data with no geometry or preview. Besides the
 * GH_Goo members, it exposes the combination's Id, Name and Guid text through IGH_IdeaOpenObject,
 * all read straight from the wrapped value. Duplicate builds a new wrapper around the same Value
 * through the copy constructor.
 */
using System;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using Rhino.Geometry;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{

    /// <summary>
    /// Marked with IGH_IdeaLoading like the load case and combination item wrappers, and with
    /// IGH_IdeaOpenObject for the identity members at the end of the class.
    /// </summary>
    public class GH_IdeaLoadCombination : GH_Goo<RhinoLoadCombination>, IGH_IdeaLoading, IGH_IdeaOpenObject
    {
        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public GH_IdeaLoadCombination() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the IdeaLoadCombination Goo class.
        /// </summary>
        public GH_IdeaLoadCombination(RhinoLoadCombination loadCombination) : base(loadCombination)
        {

        }

        /// <summary>
        /// Duplicate constructor
        /// </summary>
        /// <param name="ghLoadCombination"></param>
        public GH_IdeaLoadCombination(GH_IdeaLoadCombination ghLoadCombination) : base(ghLoadCombination.Value)
        {

        }
        #endregion

        #region methods
        /// <returns>
        /// Non localized description of the object.
        /// </returns>
        public override string ToString()
        {
            // Panels and tooltips show the wrapped combination's own text.
            return Value.ToString();
        }
        #endregion

        #region properties

        /// <summary>
        /// Must create a whole new IdeaLoadCombination and return it.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaLoadCombination(this);
        }

        /// <summary>
        /// See <see cref="gh_source:/Grasshopper/Kernel/Types/IGH_Goo.cs"/>
        /// </summary>
        public override bool IsValid
        {
            // Always true, whatever Value holds, so Grasshopper never flags a combination as
            // invalid by itself.
            get { return true; }
        }

        /// <summary>
        /// Gets a short description string which can include basic
        /// formatting information such as bold or italic.
        /// </summary>
        public override string TypeDescription
        {
            get { return "IDEALoadCombination"; }
        }

        /// <summary>
        /// Gets a descriptive name for the contained type. This name should be 
        /// singular and basic formatting such as bold or italics is allowed.
        /// </summary>
        public override string TypeName
        {
            // Both names are fixed strings, the same for every instance.
            get { return "PrideZaLoadCombination"; }
        }
        #endregion

        #region serialization
        /// <summary>
        /// Reading from a stream is not supported.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        /// <summary>
        /// Nothing is written to the stream.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Id, Name and UId are read from the wrapped value each time they are accessed, so they
        /// are not cached in the wrapper.
        /// </summary>
        public int Id
        {
            get { return Value.Id; }
        }
        public string Name
        {
            get { return Value.Name; }
        }
        public string UId
        {
            // UId is the value's Guid as text, as distinct from the integer Id.
            get { return Value.Guid.ToString(); }
        }
    }

}

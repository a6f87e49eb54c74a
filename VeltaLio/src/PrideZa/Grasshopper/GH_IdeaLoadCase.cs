/*
 * Wraps a RhinoLoadCase as plain Grasshopper data with no geometry or preview. Besides the GH_Goo
 * members, it exposes the case's Id, Name and Guid text through IGH_IdeaOpenObject, each read
 * straight from the wrapped value. Duplicate builds a new wrapper around the same Value through
 * the copy constructor.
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
    /// Marked with both IGH_IdeaLoading and IGH_IdeaOpenObject, like the load combination wrapper.
    /// </summary>
    public class GH_IdeaLoadCase : GH_Goo<RhinoLoadCase>, IGH_IdeaLoading, IGH_IdeaOpenObject
    {
        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public GH_IdeaLoadCase() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the IdeaLoadCase Goo class.
        /// </summary>
        public GH_IdeaLoadCase(RhinoLoadCase loadCase) : base(loadCase)
        {

        }

        /// <summary>
        /// Duplicate constructor
        /// </summary>
        /// <param name="ghLoadCase"></param>
        public GH_IdeaLoadCase(GH_IdeaLoadCase ghLoadCase) : base(ghLoadCase.Value)
        {

        }
        #endregion

        #region methods

        /// <returns>
        /// Non localized description of the object.
        /// </returns>
        public override string ToString()
        {
            // Panels and tooltips show the wrapped load case's own text.
            return Value.ToString();
        }
        #endregion

        #region properties

        /// <summary>
        /// Must create a whole new IdeaLoadCase and return it.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaLoadCase(this);
        }

        /// <summary>
        /// See <see cref="gh_source:/Grasshopper/Kernel/Types/IGH_Goo.cs"/>
        /// </summary>
        public override bool IsValid
        {
            // Always true, whatever Value holds, so Grasshopper never flags a load case as invalid
            // by itself.
            get { return true; }
        }

        /// <summary>
        /// Gets a short description string which can include basic
        /// formatting information such as bold or italic.
        /// </summary>
        public override string TypeDescription
        {
            get { return "IDEALoadCase"; }
        }

        /// <summary>
        /// Gets a descriptive name for the contained type. This name should be 
        /// singular and basic formatting such as bold or italics is allowed.
        /// </summary>
        public override string TypeName
        {
            // Both names are fixed strings, the same for every instance.
            get { return "PrideZaLoadCase"; }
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
        /// Id, Name and UId are read from the wrapped value on each access; nothing is cached in
        /// the wrapper.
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
            // UId is the value's Guid as text, kept separate from the integer Id.
            get { return Value.Guid.ToString(); }
        }
    }

}

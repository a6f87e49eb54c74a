/*
 * Wraps a RhinoLoadCombinationItem so that an entry of a load combination can pass between
 * components as plain Grasshopper data. The wrapper holds nothing but the value. ToString forwards
 * to it, and every other member returns a constant. Duplicate builds a new wrapper around the same
 * Value through the copy constructor.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using Rhino.Geometry;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    /// <summary>
    /// Marked with IGH_IdeaLoading but not IGH_IdeaOpenObject, so unlike the combination itself, an
    /// item has no Id, Name or UId here.
    /// </summary>
    public class GH_IdeaLoadCombinationItem : GH_Goo<RhinoLoadCombinationItem>, IGH_IdeaLoading
    {
        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public GH_IdeaLoadCombinationItem() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the IdeaLoadCombinationItem Goo class.
        /// </summary>
        public GH_IdeaLoadCombinationItem(RhinoLoadCombinationItem LoadCombinationItem) : base(LoadCombinationItem)
        {

        }

        /// <summary>
        /// Duplicate constructor
        /// </summary>
        /// <param name="ghLoadCombinationItem"></param>
        public GH_IdeaLoadCombinationItem(GH_IdeaLoadCombinationItem ghLoadCombinationItem) : base(ghLoadCombinationItem.Value)
        {

        }
        #endregion

        #region methods
        /// <returns>
        /// Non localized description of the object.
        /// </returns>
        public override string ToString()
        {
            // Panels and tooltips show the wrapped item's own text.
            return Value.ToString();
        }
        #endregion

        #region properties

        /// <summary>
        /// Must create a whole new IdeaLoadCombinationItem and return it.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            // Routes through the copy constructor, so the duplicate wraps the same Value.
            return new GH_IdeaLoadCombinationItem(this);
        }

        /// <summary>
        /// See <see cref="gh_source:/Grasshopper/Kernel/Types/IGH_Goo.cs"/>
        /// </summary>
        public override bool IsValid
        {
            // Always true, whatever Value holds.
            get { return true; }
        }

        /// <summary>
        /// Gets a short description string which can include basic
        /// formatting information such as bold or italic.
        /// </summary>
        public override string TypeDescription
        {
            get { return "IDEALoadCombinationItem"; }
        }

        /// <summary>
        /// Gets a descriptive name for the contained type. This name should be 
        /// singular and basic formatting such as bold or italics is allowed.
        /// </summary>
        public override string TypeName
        {
            // Fixed names shared by every instance, shown by Grasshopper in tooltips and cast
            // messages.
            get { return "PrideZaLoadCombinationItem"; }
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

    }

}

/*
 * Wraps a RhinoMemberResult so that member results can pass between components as plain
 * Grasshopper data. The wrapper keeps no state of its own. ToString forwards to the wrapped value,
 * and the other members return constants. Duplicate builds a new wrapper around the same Value
 * through the copy constructor.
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
    /// Plain GH_Goo, so the member result has no bounding box and nothing is drawn in the viewport.
    /// </summary>
    public class GH_IdeaMember1dResult : GH_Goo<RhinoMemberResult>
    {
        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public GH_IdeaMember1dResult() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GH_IdeaMember1dResult Goo class.
        /// </summary>
        public GH_IdeaMember1dResult(RhinoMemberResult Member1dResult) : base(Member1dResult)
        {

        }

        /// <summary>
        /// Duplicate constructor
        /// </summary>
        /// <param name="ghMember1dResult"></param>
        public GH_IdeaMember1dResult(GH_IdeaMember1dResult ghMember1dResult) : base(ghMember1dResult.Value)
        {

        }
        #endregion

        #region methods
        /// <returns>
        /// Non localized description of the object.
        /// </returns>
        public override string ToString()
        {
            // Panels and tooltips show the wrapped member result's own text.
            return Value.ToString();
        }
        #endregion

        #region properties

        /// <summary>
        /// Must create a whole new IdeaMember1dResult and return it.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            // Routes through the copy constructor, so the duplicate wraps the same Value.
            return new GH_IdeaMember1dResult(this);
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
            get { return "IDEAMember1dResult"; }
        }

        /// <summary>
        /// Gets a descriptive name for the contained type. This name should be 
        /// singular and basic formatting such as bold or italics is allowed.
        /// </summary>
        public override string TypeName
        {
            // Fixed names shared by every instance, shown in parameter tooltips and cast messages.
            get { return "PrideZaMember1dResult"; }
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

/*
 * Wraps a RhinoMemberLoadingResult so it can pass between components as plain Grasshopper data.
 * The wrapper holds nothing beyond the value. ToString forwards to the value, and every other
 * member returns a constant. Duplicate builds a new wrapper around the same Value through the copy
 * constructor.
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
    /// Plain GH_Goo, so the loading result has no bounding box and is not drawn in the viewport.
    /// </summary>
    public class GH_IdeaMember1dLoadingResult : GH_Goo<RhinoMemberLoadingResult>
    {
        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public GH_IdeaMember1dLoadingResult() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the IdeaMember1dLoadingResult Goo class.
        /// </summary>
        public GH_IdeaMember1dLoadingResult(RhinoMemberLoadingResult Member1dLoadingResult) : base(Member1dLoadingResult)
        {

        }

        /// <summary>
        /// Duplicate constructor
        /// </summary>
        /// <param name="ghMember1dLoadingResult"></param>
        public GH_IdeaMember1dLoadingResult(GH_IdeaMember1dLoadingResult ghMember1dLoadingResult) : base(ghMember1dLoadingResult.Value)
        {

        }
        #endregion

        #region methods
        /// <returns>
        /// Non localized description of the object.
        /// </returns>
        public override string ToString()
        {
            // Panels and tooltips show the wrapped loading result's own text.
            return Value.ToString();
        }
        #endregion

        #region properties

        /// <summary>
        /// Must create a whole new IdeaMember1dLoadingResult and return it.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            // Routes through the copy constructor, so the duplicate wraps the same Value.
            return new GH_IdeaMember1dLoadingResult(this);
        }

        /// <summary>
        /// See <see cref="gh_source:/Grasshopper/Kernel/Types/IGH_Goo.cs"/>
        /// </summary>
        public override bool IsValid
        {
            // Always true, whatever Value holds, so Grasshopper never reports this item as invalid
            // by itself.
            get { return true; }
        }

        /// <summary>
        /// Gets a short description string which can include basic
        /// formatting information such as bold or italic.
        /// </summary>
        public override string TypeDescription
        {
            get { return "IDEAMember1dLoadingResult"; }
        }

        /// <summary>
        /// Gets a descriptive name for the contained type. This name should be 
        /// singular and basic formatting such as bold or italics is allowed.
        /// </summary>
        public override string TypeName
        {
            // Both names are fixed strings, the same for every instance, shown in parameter
            // tooltips and cast messages.
            get { return "PrideZaMember1dLoadingResult"; }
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

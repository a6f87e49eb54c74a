/*
 * Wraps a RhinoReferenceElement so it can pass between components on the canvas as a Grasshopper
 * value. The wrapper keeps no state of its own. Every member either forwards to the wrapped Value
 * or returns a constant, so two wrappers built over the same value behave alike. Duplicate goes
 * through the copy constructor, which builds the new wrapper from the source's Value.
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
    /// Derives from GH_Goo rather than GH_GeometricGoo, so Grasshopper treats it as plain data with
    /// no bounding box and no viewport preview.
    /// </summary>
    public class GH_IdeaReferenceElement : GH_Goo<RhinoReferenceElement>
    {
        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public GH_IdeaReferenceElement() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the IdeaReferenceElement Goo class.
        /// </summary>
        public GH_IdeaReferenceElement(RhinoReferenceElement ReferenceElement) : base(ReferenceElement)
        {

        }

        /// <summary>
        /// Duplicate constructor
        /// </summary>
        /// <param name="ghReferenceElement"></param>
        public GH_IdeaReferenceElement(GH_IdeaReferenceElement ghReferenceElement) : base(ghReferenceElement.Value)
        {

        }
        #endregion

        #region methods
        /// <returns>
        /// Non localized description of the object.
        /// </returns>
        public override string ToString()
        {
            // The text that panels and tooltips show comes entirely from the wrapped value's own
            // ToString.
            return Value.ToString();
        }
        #endregion

        #region properties

        /// <summary>
        /// Must create a whole new IdeaReferenceElement and return it.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaReferenceElement(this);
        }

        /// <summary>
        /// See <see cref="gh_source:/Grasshopper/Kernel/Types/IGH_Goo.cs"/>
        /// </summary>
        public override bool IsValid
        {
            // Always true, whatever Value holds, so Grasshopper never marks an item of this type
            // invalid by itself.
            get { return true; }
        }

        /// <summary>
        /// Gets a short description string which can include basic
        /// formatting information such as bold or italic.
        /// </summary>
        public override string TypeDescription
        {
            get { return "IDEAReferenceElement"; }
        }

        /// <summary>
        /// Gets a descriptive name for the contained type. This name should be 
        /// singular and basic formatting such as bold or italics is allowed.
        /// </summary>
        public override string TypeName
        {
            // TypeName and TypeDescription are fixed strings, the same for every instance.
            // Grasshopper shows them in parameter tooltips and conversion messages.
            get { return "PrideZaReferenceElement"; }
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

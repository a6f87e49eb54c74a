/*
 * Wraps a RhinoModelBim so it can pass between components as plain Grasshopper data. It has no
 * geometry, no preview and no text output. ToString forwards to the wrapped value, and every other
 * member returns a constant. Duplicate goes through the copy constructor, which builds the new
 * wrapper from the same Value.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using Rhino.Geometry;

namespace PrideZa.Grasshopper
{
    /// <summary>
    /// As plain GH_Goo, the wrapped model has no bounding box and is never drawn in the viewport.
    /// </summary>
    public class GH_IdeaModelBIM : GH_Goo<PrideZa.IOM2Rhino.RhinoModelBim>
    {
        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public GH_IdeaModelBIM() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the IdeaProject Goo class.
        /// </summary>
        public GH_IdeaModelBIM(PrideZa.IOM2Rhino.RhinoModelBim project) : base(project)
        {

        }

        /// <summary>
        /// Duplicate constructor
        /// </summary>
        /// <param name="ghProject"></param>
        public GH_IdeaModelBIM(GH_IdeaModelBIM ghProject) : base(ghProject.Value)
        {

        }
        #endregion

        #region methods
        /// <returns>
        /// Non localized description of the object.
        /// </returns>
        public override string ToString()
        {
            // Panels and tooltips show the wrapped model's own text.
            return Value.ToString();
        }
        #endregion

        #region properties

        /// <summary>
        /// Must create a whole new IdeaProject and return it.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            // Routes through the copy constructor, so the duplicate wraps the same Value as this
            // instance.
            return new GH_IdeaModelBIM(this);
        }

        /// <summary>
        /// See <see cref="gh_source:/Grasshopper/Kernel/Types/IGH_Goo.cs"/>
        /// </summary>
        public override bool IsValid
        {
            // Always true, whatever Value holds, so Grasshopper never reports a wrapped model as
            // invalid by itself.
            get { return true; }
        }

        /// <summary>
        /// Gets a short description string which can include basic
        /// formatting information such as bold or italic.
        /// </summary>
        public override string TypeDescription
        {
            get { return "IDEAProject"; }
        }

        /// <summary>
        /// Gets a descriptive name for the contained type. This name should be 
        /// singular and basic formatting such as bold or italics is allowed.
        /// </summary>
        public override string TypeName
        {
            // Both names are fixed strings shared by every instance. They appear in parameter
            // tooltips and cast messages.
            get { return "PrideZaProject"; }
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

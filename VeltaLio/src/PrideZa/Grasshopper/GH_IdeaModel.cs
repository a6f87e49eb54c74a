/*
 * Wraps a RhinoModel as plain Grasshopper data that can also give its content as XML or JSON text.
 * There is no geometry or preview. ToString and GetXmlString forward to the wrapped value, and the
 * remaining members return constants. Duplicate builds a new wrapper from the same Value through
 * the copy constructor.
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
    /// Shares IGH_XmlOutputObject with the plate, bolt grid, weld and connection point wrappers.
    /// GetXmlString is the one member they all provide for text output.
    /// </summary>
    public class GH_IdeaModel : GH_Goo<RhinoModel>, IGH_XmlOutputObject
    {
        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public GH_IdeaModel() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the IdeaModel Goo class.
        /// </summary>
        public GH_IdeaModel(RhinoModel model) : base(model)
        {

        }

        /// <summary>
        /// Duplicate constructor
        /// </summary>
        /// <param name="ghModel"></param>
        public GH_IdeaModel(GH_IdeaModel ghModel) : base(ghModel.Value)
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
        /// Must create a whole new IdeaModel and return it.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaModel(this);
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
            get { return "IDEAModel"; }
        }

        /// <summary>
        /// Gets a descriptive name for the contained type. This name should be 
        /// singular and basic formatting such as bold or italics is allowed.
        /// </summary>
        public override string TypeName
        {
            // Fixed names, the same for every instance, shown by Grasshopper in tooltips and cast
            // messages.
            get { return "PrideZaModel"; }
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

        #region IGH_XmlOutputObject
        /// <summary>
        /// Json set to true returns the model's JSON text; false, the default, returns its XML
        /// text. Both strings come from the wrapped value.
        /// </summary>
        public string GetXmlString(bool Json = false)
        {
            if (Json == true)
                return Value.DeserializeJson();
            else
                return Value.DeserializeXML();
        }
        #endregion

    }
}

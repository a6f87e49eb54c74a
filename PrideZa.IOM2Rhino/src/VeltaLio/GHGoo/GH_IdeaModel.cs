/*
 * Wraps a RhinoModel so it can pass through Grasshopper and be written out as text through
 * IGH_XmlOutputObject. It carries no cached state and no identity members: Duplicate, ToString and
 * GetXmlString all act on Value, and the copy constructor hands the source's Value to the GH_Goo
 * base.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaModel : GH_Goo<RhinoModel>, IGH_XmlOutputObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaModel"/> class
        /// </summary>
        public GH_IdeaModel()
            : base() { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaModel"/> class
        /// </summary>
        public GH_IdeaModel(RhinoModel model)
            : base(model) { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaModel"/> class
        /// </summary>
        public GH_IdeaModel(GH_IdeaModel ghModel)
            : base(ghModel.Value) { }


        public override string ToString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// The duplicate wraps the same Value the source holds; this method makes no copy of the
        /// RhinoModel.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaModel(this);
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IDEAModel"; }
        }

        public override string TypeName
        {
            get { return "IdeaStatiCaModel"; }
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        /// <summary>
        /// The flag picks the serialiser: true gives Value.DeserializeJson(), false, the default,
        /// gives Value.DeserializeXML().
        /// </summary>
        public string GetXmlString(bool Json = false)
        {
            if (Json)
            {
                return Value.DeserializeJson();
            }
            else
            {
                return Value.DeserializeXML();
            }
        }
    }
}

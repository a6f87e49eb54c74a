/*
 * Wraps a RhinoMaterial for Grasshopper, adding text output and the Id, Name and UId members of
 * the open-object interface. All state lives in Value: the copy constructor and Duplicate pass it
 * on, GetXmlString serialises it, and the interface properties read from it on each call.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaMaterial : GH_Goo<RhinoMaterial>, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaMaterial"/> class
        /// </summary>
        public GH_IdeaMaterial()
            : base() { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaMaterial"/> class
        /// </summary>
        public GH_IdeaMaterial(RhinoMaterial project)
            : base(project) { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaMaterial"/> class
        /// </summary>
        public GH_IdeaMaterial(GH_IdeaMaterial ghProject)
            : base(ghProject.Value) { }


        public override string ToString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// The new wrapper receives this one's Value through the copy constructor; the
        /// RhinoMaterial itself is not copied.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaMaterial(this);
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IDEAMaterial"; }
        }

        public override string TypeName
        {
            get { return "IdeaStatiCaMaterial"; }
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
        /// The flag chooses the serialiser: true gives Value.DeserializeJson(), the default false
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

        // Interface
        public int Id { get { return Value.Id; } }
        public string Name { get { return Value.Name; } }
        /// <summary>
        /// UId is the string form of Value.Guid, made on each read rather than cached.
        /// </summary>
        public string UId { get { return Value.Guid.ToString(); } }
    }
}

/*
 * Wraps a RhinoMaterial as Grasshopper data so that material definitions can pass between
 * components and be exported as text. It carries no geometry and has no preview. Id, Name and UId
 * read the wrapped value directly, and GetXmlString hands the export to the value itself.
 */
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.Projects;
using PrideZa.ProfileDBModule;
using System;

namespace PrideZa.Grasshopper
{
    public class GH_IdeaMaterial : GH_Goo<RhinoMaterial>, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        #region constructors
        public GH_IdeaMaterial() { }
        public GH_IdeaMaterial(RhinoMaterial project) : base(project) { }
        public GH_IdeaMaterial(GH_IdeaMaterial ghProject) : base(ghProject.Value) { }
        #endregion
        #region properties

        public override string ToString() => Value.ToString();

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaMaterial(this);
        }

        /// <summary>
        /// Reports every instance as valid; no property of the wrapped material is checked.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                return true;
            }
        }

        public override string TypeDescription
        {
            get { return "IDEAMaterial"; }
        }

        public override string TypeName
        {
            get { return "IdeaStatiCaMaterial"; }
        }

        #endregion properties

        #region Reading and Writing
        /// <summary>
        /// Read restores nothing and returns false; Write records no fields and returns true.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader) { return false; }
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        #endregion Reading and Writing

        /// <summary>
        /// Json = true returns the value's DeserializeJson output; otherwise returns its
        /// DeserializeXML output.
        /// </summary>
        public string GetXmlString(bool Json = false)
        {
            if (Json)
                return Value.DeserializeJson();
            else
                return (Value).DeserializeXML();
           
        }

        public int Id => Value.Id;

        public string Name => Value.Name;

        /// <summary>
        /// Identifier text made from the value's Guid in the standard hyphenated form.
        /// </summary>
        public string UId => Value.Guid.ToString();

    }
}

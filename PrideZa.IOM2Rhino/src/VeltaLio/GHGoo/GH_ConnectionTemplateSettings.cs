/*
 * Wraps an ApplyConnTemplateSetting as Grasshopper goo and renders it as indented JSON through
 * Newtonsoft, used both for text output and for ToString. It is always reported valid, and nothing
 * is stored in a Grasshopper archive.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Connection;
using VeltaLio.Documenation;
using VeltaLio.GHGoo.Interfaces;
using VeltaLio.GHGoo.Tools;
using Newtonsoft.Json;
using VeltaLio.GHGoo.Tools.LoadOptions;
using Grasshopper.Kernel.Parameters;
using VeltaLio.ClientLibrary;
using System.Xml.Serialization;
using IdeaStatiCaPlugin;
using System.Xml;

namespace VeltaLio.GHGoo
{
    public class GH_ConnectionTemplateSettings : GH_Goo<ApplyConnTemplateSetting>, IGH_XmlOutputObject
    {
        public GH_ConnectionTemplateSettings() : base() { }

        public GH_ConnectionTemplateSettings(ApplyConnTemplateSetting templateSettings) :
            base(templateSettings) { }

        public GH_ConnectionTemplateSettings(GH_ConnectionTemplateSettings ghTemplateSettings):
        base(ghTemplateSettings.Value){}

        /// <summary>
        /// Text display therefore shows the full indented JSON rather than a short label.
        /// </summary>
        public override string ToString()
        {
            return GetXmlString();
        }

        public override IGH_Goo Duplicate()
        {
            // Returns a wrapper that carries the source's settings.
            return new GH_ConnectionTemplateSettings(this);
        }

        /// <summary>
        /// Reported valid even when Value is null; nothing is checked.
        /// </summary>
        public override bool IsValid => true;

        public override string TypeDescription => "templateSettings";

        public override string TypeName => "templateSettings";

        /// <summary>
        /// Read restores nothing and reports false; Write stores nothing and reports true.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        /// <summary>
        /// Serializes Value with Formatting.Indented, placing each property on its own line;
        /// Newtonsoft turns a null Value into the literal text null.
        /// </summary>
        public string GetXmlString(bool Json = true)
        {
            return JsonConvert.SerializeObject(Value, Newtonsoft.Json.Formatting.Indented);
        }

    }
}

/*
 * Wraps connection-template settings as Grasshopper goo whose text form is always indented JSON,
 * made by Newtonsoft.Json from the settings object. ToString reuses GetXmlString, so the text
 * shown in Grasshopper matches the text handed out.
 */
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino;
using Newtonsoft.Json;

namespace PrideZa.Grasshopper
{
    // TEMPLATE SETTINGS
    public class GH_ConnectionTemplateSettings : GH_Goo<ApplyConnTemplateSetting>, IGH_XmlOutputObject
    {
        #region constructors
        public GH_ConnectionTemplateSettings()
        {

        }

        public GH_ConnectionTemplateSettings(ApplyConnTemplateSetting templateSettings) : base(templateSettings)
        {

        }

        public GH_ConnectionTemplateSettings(GH_ConnectionTemplateSettings ghTemplateSettings) : base(ghTemplateSettings.Value)
        {

        }
        #endregion
        #region goo methodes
        public override string ToString()
        {
            // Passes true explicitly, though the method ignores the flag.
            return GetXmlString(true);
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_ConnectionTemplateSettings(this);
        }

        public override bool IsValid
        {
            get
            {
                return true;
            }
        }

        public override string TypeDescription
        {
            get
            {
                return "templateSettings";
            }
        }

        public override string TypeName
        {
            get
            {
                return "templateSettings";
            }
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        #endregion
        #region IGH_XmlOutputObject

        /// <summary>
        /// The Json flag is ignored and the result is JSON either way. The default of true applies
        /// only when this class is called directly, because calls through IGH_XmlOutputObject use
        /// the interface default of false, which changes nothing here.
        /// </summary>
        public string GetXmlString(bool Json = true)
        {
            return JsonConvert.SerializeObject(Value, Formatting.Indented);
        }
        #endregion
    }
}

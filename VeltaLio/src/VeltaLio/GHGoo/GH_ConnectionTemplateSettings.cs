/*
 * Wraps an ApplyConnTemplateSetting for Grasshopper and shows it as indented JSON, both in
 * ToString and through GetXmlString from IGH_XmlOutputObject.
 */
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino.OpenModelRS;
using Newtonsoft.Json;


namespace VeltaLio.GHGoo
{
    public class GH_ConnectionTemplateSettings : GH_Goo<ApplyConnTemplateSetting>, IGH_XmlOutputObject
    {
        public GH_ConnectionTemplateSettings()
        {
        }

        public GH_ConnectionTemplateSettings(ApplyConnTemplateSetting templateSettings) : base(templateSettings)
        {
        }

        public GH_ConnectionTemplateSettings(GH_ConnectionTemplateSettings ghTemplateSettings) : base(ghTemplateSettings.Value)
        { }


        public override string ToString()
        {
            return GetXmlString(true);

        }

        public override IGH_Goo Duplicate()
        {
            // The copy constructor hands the same Value to the base constructor, so no copy helper
            // is applied, unlike the wrappers that duplicate through DeepCopyHelper.
            return new GH_ConnectionTemplateSettings(this);
        }

        /// <summary>
        /// Reports valid even when Value is null.
        /// </summary>
        public override bool IsValid => true;

        

        public override string TypeDescription
        {
            get { return "templateSettings";}
        }

        public override string TypeName
        {
            get { return "templateSettings"; }
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;

        }

        public string GetXmlString(bool Json = true)
        {
            // The Json parameter is not read. The result is always indented Newtonsoft JSON, never
            // XML, despite the method name.
            return JsonConvert.SerializeObject(Value, Formatting.Indented); ;
        }
    }
}    

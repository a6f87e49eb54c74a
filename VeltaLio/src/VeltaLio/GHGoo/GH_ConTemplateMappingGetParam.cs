using GH_IO.Serialization;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Types;
using PrideZa.Api.Connection.Model;
using PrideZa.Plugin.Utilities;
using System.IO;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Contains a connection template read from a file.
    /// </summary>
    public class GH_ConTemplateMappingGetParam : GH_Goo<ConTemplateMappingGetParam>
    {
        public string FilePath { get; set; }

        /// <summary>
        /// Default constructor. Required by Grasshopper.
        /// </summary>
        public GH_ConTemplateMappingGetParam()
        {
            Value = new ConTemplateMappingGetParam();
        }


        /// <summary>
        /// Convenience constructor.
        /// </summary>
        public GH_ConTemplateMappingGetParam(string filepath)
        {
            Value = new ConTemplateMappingGetParam();
            FilePath = filepath;
            ReadFileContents();
        }

        /// <summary>
        /// Convenience constructor.
        /// </summary>
        public GH_ConTemplateMappingGetParam(ConTemplateMappingGetParam value)
        {
            Value = value;
        }

        /// <summary>
        /// Returns true if the item contains a valid value.
        /// </summary>
        public override bool IsValid => Value != null;

        /// <summary>
        /// Returns the name of the object's type.
        /// </summary>
        public override string TypeName => "ConTemplateMappingGetParam";

        /// <summary>
        /// Returns a description of the object's type.
        /// </summary>
        public override string TypeDescription => "ConTemplateMappingGetParam";

        public override IGH_Goo Duplicate()
        {
            return new GH_ConTemplateMappingGetParam(new ConTemplateMappingGetParam() {  Template = Value.Template}) { FilePath = FilePath };
        }

        /// <summary>
        /// Returns a string representation of the value inside this instance.
        /// </summary>
        public override string ToString()
        {
            return "Connection Template: " + Path.GetFileName( FilePath);
        }

        public void ReadFileContents() 
        {
            if (!string.IsNullOrEmpty(FilePath) && File.Exists(FilePath)) 
            { 
                this.Value.Template = File.ReadAllText(FilePath);
            }
            else
            {
                this.Value.Template = string.Empty;
            }
        }
    }
}

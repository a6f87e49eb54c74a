/*
 * Holds a ConTemplateMappingGetParam whose Template text is loaded from the file at FilePath. The
 * string constructor first runs the parameterless one to create Value, then stores the path and
 * reads the file, so ReadFileContents has an object to write into at that point.
 */
using System.IO;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using PrideZa.Api.Connection.Model;

namespace VeltaLio.GHGoo
{
    public class GH_ConTemplateMappingGetParam : GH_Goo<ConTemplateMappingGetParam>
    {

        /// <summary>
        /// Path to the template file.
        /// </summary>
        public string FilePath { get; set; }

        public GH_ConTemplateMappingGetParam() : base()
        {
            this.Value = new ConTemplateMappingGetParam()
            {
            };
        }

        public GH_ConTemplateMappingGetParam(string filepath):this()
        {
            this.FilePath = filepath;
            ReadFileContents();
        }

        /// <summary>
        /// Leaves FilePath null, so ToString shows only "Connection Template: " for such an object.
        /// </summary>
        public GH_ConTemplateMappingGetParam(ConTemplateMappingGetParam value) : base(value)
        { }

        public override bool IsValid => Value != null;

        public override string TypeName => "ConTemplateMappingGetParam";

        public override string TypeDescription => "ConTemplateMappingGetParam";

        /// <summary>
        /// The copy carries the template text and FilePath.
        /// </summary>
        public override IGH_Goo Duplicate() => new GH_ConTemplateMappingGetParam(new ConTemplateMappingGetParam()
            {
            Template = this.Value.Template,
            }) { FilePath = this.FilePath };

        public override string ToString() => $"Connection Template: {Path.GetFileName(FilePath)}";

        /// <summary>
        /// Reads the contents of the template file and sets it to the Value.
        /// </summary>
        public void ReadFileContents()
        {
            // A null or empty path, or a file that doesn't exist, sets Template to an empty string
            // instead of keeping the old text. Calling this again after changing FilePath rereads
            // the file.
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

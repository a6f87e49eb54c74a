using GH_IO.Serialization;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Types;
using PrideZa.Api.Connection.Model;
using PrideZa.Plugin.Utilities;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Contains the parameters for applying a connection template.
    /// </summary>
    [GHAddable]
    public class GH_ConTemplateApplyParam : GH_Goo<ConTemplateApplyParam>
    {

        [GHProperty(true, "")]
        public GH_ConTemplateMappingGetParam Template { get; set; }

        [GHProperty(true, "")]
        public GH_TemplateConversions TemplateConversions { get; set; }

        /// <summary>
        /// Default constructor. Required by Grasshopper.
        /// </summary>
        public GH_ConTemplateApplyParam()
            {
            Value = new ConTemplateApplyParam();
            }

        /// <summary>
        /// Convenience constructor.
        /// </summary>
        public GH_ConTemplateApplyParam(ConTemplateApplyParam value)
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
        public override string TypeName => "ConTemplateApplyParam";

        /// <summary>
        /// Returns a description of the object's type.
        /// </summary>
        public override string TypeDescription
        {
            get
            {
                return "Parameters required for applying a Template to a connection";
            }
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_ConTemplateApplyParam(Value) { Template = Template, TemplateConversions = TemplateConversions };
        }

        /// <summary>
        /// Returns a string representation of the value inside this instance.
        /// </summary>
        public override string ToString()
        {
            return TypeName;
        }
    }
}

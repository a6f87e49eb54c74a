/*
 * Bundles a ConTemplateApplyParam with a template and its conversions, which are held as separate
 * wrapper properties beside Value rather than inside it.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using PrideZa.Api.Connection.Model;

namespace VeltaLio.GHGoo
{
    [GHAddable]
    public class GH_ConTemplateApplyParam : GH_Goo<ConTemplateApplyParam>
    {
        [GHProperty(true, "")]
        public GH_ConTemplateMappingGetParam Template { get; set; }
        [GHProperty(true, "")]
        public GH_TemplateConversions TemplateConversions { get; set; }

        public GH_ConTemplateApplyParam()
        {
            // Starts with a fresh ConTemplateApplyParam so that IsValid holds from construction.
            this.Value = new ConTemplateApplyParam();
        }

        public GH_ConTemplateApplyParam(ConTemplateApplyParam value)
        {
            this.Value = value;
        }

        public override bool IsValid => this.Value != null;

        public override string TypeName => "ConTemplateApplyParam";

        public override string TypeDescription => "Parameters required for applying a Template to a connection";

        /// <summary>
        /// The copy gets the same Value, Template and TemplateConversions objects, not copies of
        /// them, so a change made through either wrapper shows in both.
        /// </summary>
        public override IGH_Goo Duplicate() => new GH_ConTemplateApplyParam(this.Value)
        {
            Template = this.Template,
            TemplateConversions = this.TemplateConversions
        };

        public override string ToString() => TypeName;
    }
}

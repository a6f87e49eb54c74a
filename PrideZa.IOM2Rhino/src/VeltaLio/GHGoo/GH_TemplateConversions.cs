/*
 * Wraps a TemplateConversions object and exposes its conversion list and country code as read-only
 * views of Value.
 */
using System.Collections.Generic;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using PrideZa.Api.Connection.Model;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Wrapper for TemplateConversions
    /// </summary>
    public class GH_TemplateConversions : GH_Goo<TemplateConversions>
    {
        [GHProperty(false, "")]
        public List<BaseTemplateConversion> TemplateConversions
        {
            get
            {
                // Returns the list held by Value itself, so edits to it change Value. This getter
                // and CountryCode need a non-null Value, which the parameterless constructor
                // supplies.
                return Value.Conversions;
            }
            set
            {

            }
        }
        [GHProperty(false, "")]
        public string CountryCode
        {
            get
            {
                return Value.CountryCode;
            }
        }
        public GH_TemplateConversions() : base()
        {
            Value = new TemplateConversions();
        }

        public GH_TemplateConversions(TemplateConversions value) : base(value)
        { }

        public override bool IsValid => Value != null;

        public override string TypeName => "TemplateConversions";

        public override string TypeDescription => "Holder of all Conversion in the Template.";

        /// <summary>
        /// The copy wraps this same TemplateConversions object rather than a copy of it.
        /// </summary>
        public override IGH_Goo Duplicate() => new GH_TemplateConversions(Value);

        public override string ToString() => TypeName;

    }
}

namespace VeltaLio.GHGoo
{
    using GH_IO.Serialization;
    using Grasshopper.Kernel.Attributes;
    using Grasshopper.Kernel.Types;
    using PrideZa.Api.Connection.Model;
    using System.Collections.Generic;

    /// <summary>
    /// Contains the conversions of a connection template.
    /// </summary>
    public class GH_TemplateConversions : GH_Goo<TemplateConversions>
    {
        [GHProperty(false, "")]
        public List<BaseTemplateConversion> TemplateConversions { get { return Value.Conversions; } set { ; } }

        [GHProperty(false, "")]
        public string CountryCode { get { return Value.CountryCode; } }

        /// <summary>
        /// Default constructor. Required by Grasshopper.
        /// </summary>
        public GH_TemplateConversions()
        {
            Value = new TemplateConversions();
        }

        /// <summary>
        /// Convenience constructor.
        /// </summary>
        public GH_TemplateConversions(TemplateConversions value)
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
        public override string TypeName => "TemplateConversions";

        /// <summary>
        /// Returns a description of the object's type.
        /// </summary>
        public override string TypeDescription
        {
            get
            {
                return "Holder of all Conversion in the Template.";
            }
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_TemplateConversions(Value);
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

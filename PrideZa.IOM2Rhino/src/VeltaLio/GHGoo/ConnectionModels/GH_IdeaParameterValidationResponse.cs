/*
 * Wraps a parameter validation response for Grasshopper as read-only key, message and status
 * strings. Each getter returns an empty string when the value or that field is null, so these
 * properties never hand out null text. IsValid is what tells a missing response apart.
 */
using Grasshopper.Kernel.Types;

using PrideZa.Api.Connection.Model;
using VeltaLio.GHGoo.Tools;


namespace VeltaLio.GHGoo.ConnectionModels
{
    public class GH_IdeaParameterValidationResponse : GH_Goo<IdeaParameterValidationResponse>
    {
        #region Properties
        [GHProperty(false)]
        public string Key => Value?.Key ?? string.Empty;

        [GHProperty(false)]
        public string Message => Value?.Message ?? string.Empty;

        [GHProperty(false)]
        public string ValidationStatus => Value?.ValidationStatus ?? string.Empty;

        #endregion

        #region Constructors
        public GH_IdeaParameterValidationResponse() : base() { }
        public GH_IdeaParameterValidationResponse(IdeaParameterValidationResponse param) : base(param) { }
        public GH_IdeaParameterValidationResponse(GH_IdeaParameterValidationResponse ghParam) : base(ghParam.Value) { }
        #endregion

        /// <summary>
        /// Reads Value directly, so unlike the property getters it needs a non-null Value. A key
        /// "width" with status "Failed" and message "too small" prints "Parameter Validation: width
        /// - Failed: too small".
        /// </summary>
        public override string ToString() => $"Parameter Validation: {Value.Key} - {Value.ValidationStatus}: {Value.Message}";

        public override IGH_Goo Duplicate() => new GH_IdeaParameterValidationResponse(DeepCopyHelper.DeepCopyJson(Value));

        public override bool IsValid => Value != null;
        public override string TypeDescription => "Parameter Validation Response";
        public override string TypeName => "ParameterValidationResponse";
        public override bool Read(GH_IO.Serialization.GH_IReader reader) => false;
        public override bool Write(GH_IO.Serialization.GH_IWriter writer) => true;
    }
}

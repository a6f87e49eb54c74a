/*
 * Wraps an IdeaParameterValidationResponse for Grasshopper and exposes its Key, Message and
 * ValidationStatus as read-only properties. Each falls back to an empty string when the wrapper or
 * the field is null. Duplicate deep-copies through DeepCopyHelper.DeepCopyJson before wrapping.
 */
using PrideZa.Api.Connection.Model;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.ConnectionModels
{
    public class GH_IdeaParameterValidationResponse : Grasshopper.Kernel.Types.GH_Goo<IdeaParameterValidationResponse>
    {
        [GHProperty(false)] public string Key => Value?.Key ?? string.Empty;

        [GHProperty(false)] public string Message => Value?.Message ?? string.Empty;

        [GHProperty(false)] public string ValidationStatus => Value?.ValidationStatus ?? string.Empty;

        public GH_IdeaParameterValidationResponse() : base() { }
        public GH_IdeaParameterValidationResponse(IdeaParameterValidationResponse param) : base(param) { }

        public GH_IdeaParameterValidationResponse(GH_IdeaParameterValidationResponse ghParam) : base(ghParam.Value) { }

        public override string ToString()
        {
            // Reads Value directly, so unlike the properties it has no empty-string fallback. A
            // response with key "k", status "s" and message "m" prints "Parameter Validation: k -
            // s: m".
            return $"Parameter Validation: {Value.Key} - {Value.ValidationStatus}: {Value.Message}";
        }

        public override Grasshopper.Kernel.Types.IGH_Goo Duplicate() => new GH_IdeaParameterValidationResponse(DeepCopyHelper.DeepCopyJson(Value));

        public override bool IsValid => Value != null;
        public override string TypeDescription => "Parameter Validation Response";
        public override string TypeName => "ParameterValidationResponse";

        public override bool Read(GH_IO.Serialization.GH_IReader reader) => false;
        public override bool Write(GH_IO.Serialization.GH_IWriter writer) => true;
    }
}

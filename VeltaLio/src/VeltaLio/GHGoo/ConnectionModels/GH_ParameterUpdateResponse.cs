/*
 * Wraps a ParameterUpdateResponse and presents its parameters and failed validations as lists of
 * GH_IdeaParameter and GH_IdeaParameterValidationResponse wrappers. A null Value or a null source
 * list yields an empty list rather than null, so callers can always count or loop.
 */
using PrideZa.Api.Connection.Model;
using VeltaLio.GHGoo.Tools;
using System.Collections.Generic;

namespace VeltaLio.GHGoo.ConnectionModels
{
    public class GH_ParameterUpdateResponse : Grasshopper.Kernel.Types.GH_Goo<ParameterUpdateResponse>
    {
        [GHProperty(false)] public bool SetToModel => Value?.SetToModel ?? false;

        /// <summary>
        /// ConvertAll builds a fresh list of new wrappers on every read, so adding to or removing
        /// from the returned list does not change Value.Parameters.
        /// </summary>
        [GHProperty(false)] public List<GH_IdeaParameter> Parameters => Value?.Parameters?.ConvertAll(p => new GH_IdeaParameter(p)) ?? new List<GH_IdeaParameter>();

        [GHProperty(false)] public List<GH_IdeaParameterValidationResponse> FailedValidations => Value?.FailedValidations?.ConvertAll(v => new GH_IdeaParameterValidationResponse(v)) ?? new List<GH_IdeaParameterValidationResponse>();

        public GH_ParameterUpdateResponse() : base() { }
        public GH_ParameterUpdateResponse(ParameterUpdateResponse param) : base(param) { }

        public GH_ParameterUpdateResponse(GH_ParameterUpdateResponse ghParam) : base(ghParam.Value) { }

        public override string ToString()
        {
            // The count goes through the Parameters property, so a response with three parameters
            // shows ParametersCount=3 and one with a null list shows 0.
            return $"Parameter Update Response: SetToModel={SetToModel}, ParametersCount={Parameters.Count}";
        }

        public override Grasshopper.Kernel.Types.IGH_Goo Duplicate() => new GH_ParameterUpdateResponse(DeepCopyHelper.DeepCopyJson(Value));

        public override bool IsValid => Value != null;
        public override string TypeDescription => "Parameter Update Response";
        public override string TypeName => "ParameterUpdateResponse";

        public override bool Read(GH_IO.Serialization.GH_IReader reader) => false;
        public override bool Write(GH_IO.Serialization.GH_IWriter writer) => true;
    }
}

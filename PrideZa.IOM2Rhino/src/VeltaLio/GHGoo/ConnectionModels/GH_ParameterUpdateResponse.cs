/*
 * Wraps a parameter update response for Grasshopper. It exposes whether the update was set to the
 * model, along with its parameters and failed validations as lists of the matching Grasshopper
 * wrappers. A missing response or list gives false or an empty list rather than null.
 */
using System.Collections.Generic;

using Grasshopper.Kernel.Types;

using PrideZa.Api.Connection.Model;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.ConnectionModels
{
    public class GH_ParameterUpdateResponse : GH_Goo<ParameterUpdateResponse>
    {
        #region Properties
        [GHProperty(false)]
        public bool SetToModel => Value?.SetToModel ?? false;

        /// <summary>
        /// Builds a new list of new wrappers on every read, so adding to or removing from the
        /// returned list does not change the response's own list.
        /// </summary>
        [GHProperty(false)]
        public List<GH_IdeaParameter> Parameters => Value?.Parameters?.ConvertAll(p => new GH_IdeaParameter(p)) ?? new List<GH_IdeaParameter>();

        [GHProperty(false)]
        public List<GH_IdeaParameterValidationResponse> FailedValidations => Value?.FailedValidations?.ConvertAll(v => new GH_IdeaParameterValidationResponse(v)) ?? new List<GH_IdeaParameterValidationResponse>();
        #endregion
        public GH_ParameterUpdateResponse() : base() { }
        public GH_ParameterUpdateResponse(ParameterUpdateResponse param) : base(param) { }
        public GH_ParameterUpdateResponse(GH_ParameterUpdateResponse ghParam) : base(ghParam.Value) { }

        /// <summary>
        /// Reading Parameters here builds the whole wrapper list just to take its count.
        /// </summary>
        public override string ToString() => $"Parameter Update Response: SetToModel={SetToModel}, ParametersCount={Parameters.Count}";

        public override IGH_Goo Duplicate() => new GH_ParameterUpdateResponse(DeepCopyHelper.DeepCopyJson(Value));

        public override bool IsValid => Value != null;
        public override string TypeDescription => "Parameter Update Response";
        public override string TypeName => "ParameterUpdateResponse";
        public override bool Read(GH_IO.Serialization.GH_IReader reader) => false;
        public override bool Write(GH_IO.Serialization.GH_IWriter writer) => true;
    }
}

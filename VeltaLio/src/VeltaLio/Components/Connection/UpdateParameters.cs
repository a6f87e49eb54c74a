/*
 * Defines a Grasshopper component that writes new parameter values into a connection and outputs
 * the parameters as the API reports them after the update. UpdateParametersWorker collects the
 * connection and the parameter goo in GetData. In ExecuteApiCall it converts each parameter to an
 * update request and sends them all in one API call. SetData outputs the connection together with
 * the parameters from the response.
 */
using PrideZa.Api.Connection.Model;
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using Grasshopper.Kernel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Grasshopper.Instances;

namespace VeltaLio.Components.Connection
{
    public class UpdateParameters : AsyncComponent
    {

        public UpdateParameters()
          : base("Update Parameters", "UP", "Update Parameters in Connection",
                "IDEA StatiCa", " Connection")
        {
            BaseWorker = new UpdateParametersWorker(this);
        }
        public override GH_Exposure Exposure => GH_Exposure.quinary;
        protected override System.Drawing.Bitmap Icon => Resources.braces_update;

        public override Guid ComponentGuid => new Guid("9773D9C7-9BBE-45A5-9227-C57A2675A279");

        protected override void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection where we want to update parameters", GH_ParamAccess.item);
            pManager.AddGenericParameter("Parameters", "P", "List of parameters to update", GH_ParamAccess.list);
        }

        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection where parameters were updated", GH_ParamAccess.item);
            pManager.AddGenericParameter("Parameters", "P", "Parameters that were updated", GH_ParamAccess.list);
        }
    }
    public class UpdateParametersWorker : ApiCallWorker<IConnectionApiClient>
    {
        GH_ConConnection connection = null;
        List<GH_IdeaParameter> parameters = new List<GH_IdeaParameter>();

        /// <summary>
        /// Kept separate from the inputs so the output shows the values returned by the API, not
        /// the values that were sent.
        /// </summary>
        List<GH_IdeaParameter> outputParameters = new List<GH_IdeaParameter>();

        public UpdateParametersWorker(GH_Component component) : base(component)
        {
        }

        public override BaseWorker Duplicate() => new UpdateParametersWorker(Parent);

        public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref connection);
            DA.GetDataList(1, parameters);
        }

        public override void SetData(IGH_DataAccess DA)
        {
            DA.SetData(0, connection);
            DA.SetDataList(1, outputParameters);
        }

        public override async Task ExecuteApiCall(IConnectionApiClient client)
        {
            // Each input is turned into an update request by GetParameterUpdate, and the whole
            // list is sent in a single call.
            var response = await client.Parameter.UpdateAsync(connection.ConProjectId, connection.Id, parameters.ConvertAll(x => x.GetParameterUpdate()));
            // When the model was not updated, the failed validations become the exception message,
            // one "key: message" line each, such as "a: too small" then "b: not found". On this
            // path outputParameters is not reassigned.
            if (!response.SetToModel)
                throw new InvalidOperationException(string.Join(Environment.NewLine, response.FailedValidations.Select(v => $"{v.Key}: {v.Message}")));
            outputParameters = response.Parameters.ConvertAll(x => new GH_IdeaParameter(x));
        }
    }



}

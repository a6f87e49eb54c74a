/*
 * Defines a Grasshopper component that reads the parameters of a connection from the connection
 * API. It can optionally include hidden parameters and optionally keep only those whose key is in
 * a given list. GetParametersWorker stores the three inputs in GetData and fetches and filters in
 * ExecuteApiCall. In SetData it outputs the connection with the parameters wrapped as
 * GH_IdeaParameter.
 */
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using VeltaLio.Properties;
using Grasshopper.Kernel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Grasshopper.Instances;
using VeltaLio.GHGoo;
using System.Linq;
using PrideZa.Api.Connection.Model;

namespace VeltaLio.Components.Connection
{
    public class GetParameters : AsyncComponent
    {

        public GetParameters()
          : base("Get Parameters", "P", "Get Parameters from the open project",
                "IDEA StatiCa", " Connection")
        {
            BaseWorker = new GetParametersWorker(this);
        }
        public override GH_Exposure Exposure => GH_Exposure.quinary;
        protected override System.Drawing.Bitmap Icon => Resources.braces_get;

        public override Guid ComponentGuid => new Guid("F4EF04B0-5F3C-4715-9B7F-022D3B508D9C");

        protected override void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection from the open project", GH_ParamAccess.item);
            pManager.AddTextParameter("Parameter Ids", "I", "Parameters Ids", GH_ParamAccess.list);
            // Defaults to false, so hidden parameters are left out unless this input is set.
            pManager.AddBooleanParameter("Include Hidden", "H", "Include non-visible parameters", GH_ParamAccess.item, false);
            pManager[1].Optional = true;
        }

        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection from the open project", GH_ParamAccess.item);
            pManager.AddGenericParameter("Parameters", "P", "List of parameters from the connection", GH_ParamAccess.list);
        }

    }
    public class GetParametersWorker : ApiCallWorker<IConnectionApiClient>
    {
        GH_ConConnection connection = null;
        List<string> parameterIds = new List<string>();
        /// <summary>
        /// Matches the input's default; the value is passed straight to the API call rather than
        /// applied locally.
        /// </summary>
        bool includeHidden = false;

        List<IdeaParameter> parameters = new List<IdeaParameter>();

        public GetParametersWorker(GH_Component component) : base(component)
        {
        }

        public override BaseWorker Duplicate() => new GetParametersWorker(Parent);

        public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref connection);
            DA.GetDataList(1, parameterIds);
            DA.GetData(2, ref includeHidden);
        }

        public override void SetData(IGH_DataAccess DA)
        {
            DA.SetData(0, connection);
            DA.SetDataList(1, parameters.ConvertAll(x => new GH_IdeaParameter(x)));
        }

        public override async Task ExecuteApiCall(IConnectionApiClient client)
        {
            // Hidden parameters are included or excluded by the API through includeHidden; the key
            // filter below is applied afterwards to the returned list.
            parameters = await client.Parameter.GetParametersAsync(connection.ConProjectId, connection.Id, includeHidden);
            // Keys are compared with the default string equality of List.Contains, which is
            // case-sensitive, so "Width" does not match "width". An empty id list keeps
            // everything.
            if (parameterIds.Count > 0)
                parameters = parameters.FindAll(p => parameterIds.Contains(p.Key));
        }
    }
}

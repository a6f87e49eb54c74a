/*
 * Worker that takes a connection and a mapping-request parameter and asks the template API for the
 * default mapping on that connection. It outputs the connection, the request and the returned
 * conversions. ExecuteApiCall fills response, and SetData then writes it to the third output.
 */
using PrideZa.Api.Connection.Model;
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;

namespace VeltaLio.Components.Connection
{
    public class GetTemplateMappingWorker : ApiCallWorker<IConnectionApiClient>
    {
        GH_ConConnection connection = null;
        GH_ConTemplateMappingGetParam template = null;
        TemplateConversions response = null;

        public GetTemplateMappingWorker(Grasshopper.Kernel.GH_Component component) : base(component) {}

        public override BaseWorker Duplicate()
        {
            return new GetTemplateMappingWorker(Parent);
        }
        public override void GetData(Grasshopper.Kernel.IGH_DataAccess DA, Grasshopper.Kernel.GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref connection);
            DA.GetData(1, ref template);
        }

        public override void SetData(Grasshopper.Kernel.IGH_DataAccess DA)
        {
            DA.SetData(0, connection);
            DA.SetData(1, template);
            DA.SetData(2, response);
        }

        public override async Task ExecuteApiCall(IConnectionApiClient client)
        {
            // The wrapped request value is sent as it is; the connection supplies both the project
            // id and its own id.
            response = await client.Template.GetDefaultTemplateMappingAsync(
                connection.ConProjectId, 
                connection.Id, 
                template.Value);
            
        }
    }
}

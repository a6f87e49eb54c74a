/*
 * Worker that reads a connection, a list of template-apply parameters and a reset flag, calls the
 * template API once per template, and collects the results. GetData fills the fields,
 * ExecuteApiCall uses them against the client, and SetData writes out the connection unchanged
 * with the collected results.
 */
using PrideZa.Api.Connection.Model;
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VeltaLio.Components.Connection
{
    public class ApplyTemplateWorker : ApiCallWorker<IConnectionApiClient>
    {
        GH_ConConnection connection = null;
        List<ConTemplateApplyParam> templateApply = new List<ConTemplateApplyParam>();
        bool resetOperations = false;
        

        /// <summary>
        /// Holds one result per applied template, in the same order as the input list; it stays
        /// empty when no templates are given.
        /// </summary>
        List<ConTemplateApplyResult> responses = new List<ConTemplateApplyResult>();

        public ApplyTemplateWorker(Grasshopper.Kernel.GH_Component component) : base(component) {}

        public override BaseWorker Duplicate()
        {
            return new ApplyTemplateWorker(Parent);
        }

        public override void GetData(Grasshopper.Kernel.IGH_DataAccess DA, Grasshopper.Kernel.GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref connection);
            DA.GetDataList(1, templateApply);
            DA.GetData(2, ref resetOperations);
        }

        public override void SetData(Grasshopper.Kernel.IGH_DataAccess DA)
        {
            DA.SetData(0, connection);
            DA.SetDataList(1, responses);
        }

        public override async Task ExecuteApiCall(IConnectionApiClient client)
        {
            // Clearing runs before any template, so every template in the list is applied to a
            // cleared design.
            if (resetOperations)
            {
                await client.Template.ClearDesignAsync(connection.ConProjectId, connection.Id);
            }

            foreach (var assign in templateApply)
            {

                // A template without a mapping first gets the server's default mapping for this
                // connection. The mapping is written back onto the input object itself, so that
                // object keeps it afterwards.
                if (assign.Mapping is null)
                {
                    assign.Mapping = await client.Template.GetDefaultTemplateMappingAsync(connection.ConProjectId, connection.Id, new ConTemplateMappingGetParam() { Template = assign.ConnectionTemplate });
                }

                // Templates are applied in list order, each one on the state the previous one
                // left. The raw reply is cast to JObject and converted to ConTemplateApplyResult.
                var response = (await client.Template.ApplyTemplateAsync(connection.ConProjectId, connection.Id, assign)) as JObject;

                var responseObject = response.ToObject<ConTemplateApplyResult>();
                responses.Add(responseObject);
            }
        }
    }
}

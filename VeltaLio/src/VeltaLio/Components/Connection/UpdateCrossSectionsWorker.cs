/*
 * Adds one cross-section to a project through the connection API, identified by names rather than
 * ids, and passes both inputs on unchanged.
 */
using Grasshopper.Kernel;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;

namespace VeltaLio.Components.Connection
{
    public class UpdateCrossSectionsWorker : ApiCallWorker<PrideZa.ConnectionApi.IConnectionApiClient>
    {
        private GH_ConProject project = null;

        private GH_IdeaCrossSection conCrossSection = null;

        public UpdateCrossSectionsWorker(GH_Component component) : base(component)
        {
        }

        public override BaseWorker Duplicate()
        {
            return new UpdateCrossSectionsWorker(Parent);
        }

        public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref project);
            DA.GetData(1, ref conCrossSection);
        }

        public override void SetData(IGH_DataAccess DA)
        {
            DA.SetData(0, project);
            // The outputs are the inputs as received; nothing from the API call is written back.
            DA.SetData(1, conCrossSection);
        }

        public override async Task ExecuteApiCall(PrideZa.ConnectionApi.IConnectionApiClient client)
        {
            // Only the cross-section's name and its material's name are sent, with no ids or shape
            // data, and the call's result is awaited but not used.
            await client.Material.AddCrossSectionAsync(project.ProjectId,
            new PrideZa.Api.Connection.Model.Material.ConMprlCrossSection
            { MaterialName = conCrossSection.Value.Material.Name, MprlName = conCrossSection.Value.Name });
        }
    }
}

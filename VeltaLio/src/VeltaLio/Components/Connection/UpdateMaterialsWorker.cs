/*
 * Adds materials to a connection project through the connection API, one call per material, across
 * four categories: steel, concrete, weld and bolt grade. The worker reads the project and the four
 * material lists in GetData and sends them in ExecuteApiCall. In SetData it writes the same
 * project and lists back out unchanged.
 */
using Grasshopper.Kernel;
using PrideZa.Api.Connection.Model.Material;
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VeltaLio.Components.Connection
{
    public class UpdateMaterialsWorker : ApiCallWorker<IConnectionApiClient>
    {
        /// <summary>
        /// ExecuteApiCall reads ProjectId from this field, so GetData must have set it first.
        /// </summary>
        private GH_ConProject project = null;

        private List<GH_IdeaMaterial> steelMaterials = new List<GH_IdeaMaterial>();
        private List<GH_IdeaMaterial> concreteMaterials = new List<GH_IdeaMaterial>();
        private List<GH_IdeaMaterial> weldingMaterials = new List<GH_IdeaMaterial>();
        private List<GH_IdeaMaterial> boltGradeMaterials = new List<GH_IdeaMaterial>();


        public UpdateMaterialsWorker(GH_Component component) : base(component)
        {
        }
        public override BaseWorker Duplicate() => new UpdateMaterialsWorker(Parent);

        public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref project);
            DA.GetDataList(1, steelMaterials);
            DA.GetDataList(2, concreteMaterials);
            DA.GetDataList(3, weldingMaterials);
            DA.GetDataList(4, boltGradeMaterials);
        }

        public override void SetData(IGH_DataAccess DA)
        {
            DA.SetData(0, project);
            DA.SetDataList(1, steelMaterials);
            DA.SetDataList(2, concreteMaterials);
            DA.SetDataList(3, weldingMaterials);
            DA.SetDataList(4, boltGradeMaterials);
        }

        public override async Task ExecuteApiCall(IConnectionApiClient client)
        {
            // The categories run in this order, each awaited before the next, so a failure in one
            // category stops the later ones from being sent. Calls already made are not undone
            // here.
            await UpdateMaterialsAsync(client, steelMaterials, (id, element) => client.Material.AddMaterialSteelAsync(id, element));
            await UpdateMaterialsAsync(client, concreteMaterials, (id, element) => client.Material.AddMaterialConcreteAsync(id, element));
            await UpdateMaterialsAsync(client, weldingMaterials, (id, element) => client.Material.AddMaterialWeldAsync(id, element));
            await UpdateMaterialsAsync(client, boltGradeMaterials, (id, element) => client.Material.AddMaterialBoltGradeAsync(id, element));
        }

        /// <summary>
        /// The lambda picks which API endpoint a category goes to, so one loop serves all four
        /// lists; an empty list makes no calls.
        /// </summary>
        private async Task UpdateMaterialsAsync(IConnectionApiClient client, List<GH_IdeaMaterial> materials, Func<Guid, ConMprlElement, Task> addMaterialFunc)
        {
            foreach (var material in materials)
            {
                // Only the material's name is sent, as MprlName; no other property of the input
                // material reaches the API.
                var element = new ConMprlElement()
                {
                    MprlName = material.Value.Name
                };
                await addMaterialFunc(project.ProjectId, element);
            }
        }
    }
}

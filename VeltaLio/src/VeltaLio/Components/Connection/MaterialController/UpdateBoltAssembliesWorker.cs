/*
 * Pushes bolt assemblies into a project for the UpdateBoltAssemblies component. ExecuteApiCall
 * walks the input list and calls AddBoltAssemblyAsync once per item. Each request carries only the
 * assembly's name as MprlName, so no other property of the input object reaches the API. After the
 * loop, the input list itself becomes the output, with no data read back from the API.
 */
using Grasshopper.Kernel;
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using SyneLin.OpenModel.Connection;
using System.Collections.Generic;
using System.Threading.Tasks;
using PrideZa.IOM2Rhino;
using PrideZa.Api.Connection.Model.Material;

namespace VeltaLio.Components.Connection.MaterialController
{
    public class UpdateBoltAssembliesWorker : ApiCallWorker<IConnectionApiClient>
    {
        private GH_ConProject project = null;
        private List<GH_IdeaBoltAssembly> boltAssemblies = new List<GH_IdeaBoltAssembly>();
        private List<GH_IdeaBoltAssembly> outputBoltAssemblies = new List<GH_IdeaBoltAssembly>();

        public UpdateBoltAssembliesWorker(GH_Component component)
            : base(component){}

        public override ApiCommon.BaseWorker Duplicate()
        {
            return new UpdateBoltAssembliesWorker(Parent);
        }

        public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref project);
            DA.GetDataList(1, boltAssemblies);
        }

        public override void SetData(IGH_DataAccess DA)
        {
            DA.SetData(0, project);
            DA.SetDataList(1, outputBoltAssemblies);
        }

        public override async Task ExecuteApiCall(IConnectionApiClient client)
        {
            // The calls are awaited one at a time in list order; if one throws, later items are
            // not sent and outputBoltAssemblies keeps its previous value.
            foreach(var boltAssembly in boltAssemblies)
            {
                ConMprlElement boltAssemblyElementApiModel = new ConMprlElement() { MprlName = boltAssembly.Value.Name };
                await client.Material.AddBoltAssemblyAsync(project.ProjectId, boltAssemblyElementApiModel);
            }
            // This assigns the same list instance, not a copy, so the output holds exactly the
            // objects that came in. An empty input sends no requests and outputs an empty list.
            outputBoltAssemblies = boltAssemblies;
        }
    }

}

/*
 * Reads the bolt assemblies of a project and pairs each with its bolt grade material.
 * ExecuteApiCall fetches all assemblies and all bolt grade materials of the project in two
 * requests and casts them to Open Model types. It links each assembly to the grade with the
 * matching id. When input 1 holds ids, it keeps only assemblies whose id is in that list. GetData
 * reads the project and id list at indexes 0 and 1, and SetData returns the project and the
 * wrapped assemblies.
 */
using Grasshopper.Kernel;
using PrideZa.ConnectionApi;
using PrideZa.ConnectionApi.Api;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel;
using PrideZa.IOM2Rhino;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyneLin.OpenModel.Model;

namespace VeltaLio.Components.Connection.MaterialController
{
    public class GetBoltAssembliesWorker : ApiCallWorker<IConnectionApiClient>
    {
        private GH_ConProject project = null;
        /// <summary>
        /// An empty list means no filter, so every assembly of the project is returned.
        /// </summary>
        private List<int> boltAssemblyIds = new List<int>();
        private List<GH_IdeaBoltAssembly> boltAssemblies = new List<GH_IdeaBoltAssembly>();

        public GetBoltAssembliesWorker(GH_Component component)
      : base(component) { }

        public override ApiCommon.BaseWorker Duplicate()
        {
            return new GetBoltAssembliesWorker(Parent);
        }

        public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref project);
            DA.GetDataList(1, boltAssemblyIds);
        }

        public override void SetData(IGH_DataAccess DA)
        {
            DA.SetData(0, project);
            DA.SetDataList(1, boltAssemblies);
        }

        public override async Task ExecuteApiCall(IConnectionApiClient client)
        {
            //Request
            var boltAssemblyObjects = await client.Material.GetBoltAssembliesAsync(project.ProjectId);
            // This local shadows the field of the same name; the field is only set at the end
            // through this.boltAssemblies.
            var boltAssemblies = boltAssemblyObjects.ConvertAll(boltAssembly => (SyneLin.OpenModel.Material.BoltAssembly)boltAssembly);

            var boltGradesObjects = await client.Material.GetBoltGradeMaterialsAsync(project.ProjectId);
            var boltGrades = boltGradesObjects.ConvertAll(bgo => (MaterialBoltGrade)bgo);

            var rhinoBoltAssemblies = boltAssemblies.Select(ba => new RhinoBoltAssembly(ba, GetBoltGradeForAssembly(ba, boltGrades))).ToList();
            // Filtering keeps the API's order and uses Contains, so ids [5, 2, 2] against
            // assemblies 1, 2, 3, 5 yield 2 then 5, once each. Ids with no match are simply
            // dropped.
            if (boltAssemblyIds.Count > 0) rhinoBoltAssemblies = rhinoBoltAssemblies.Where(ba => boltAssemblyIds.Contains(ba.Id)).ToList();
            this.boltAssemblies = rhinoBoltAssemblies.Select(ba => new GH_IdeaBoltAssembly(ba)).ToList();
        }

        private RhinoMaterial GetBoltGradeForAssembly(SyneLin.OpenModel.Material.BoltAssembly boltAssembly, List<MaterialBoltGrade> boltGrades)
        {
            // Matches by id in the grade list fetched for the same project. An assembly whose
            // grade id is not in that list gets a null material instead of an error.
            MaterialBoltGrade boltGrade = boltGrades.FirstOrDefault(bg => bg.Id == boltAssembly.BoltGrade.Id);
            return boltGrade == null ? null : new RhinoMaterial(boltGrade, PrideZa.IOM2Rhino.RhinoObjects.Enums.MaterialType.BoltGrade);
        }

    }
}

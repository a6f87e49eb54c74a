/*
 * Loads every material of a project through the connection API and sorts them into four typed
 * lists, each narrowed by its own id list. GetData fills the project and the id lists, and
 * ExecuteApiCall fetches and filters. SetData then writes the project and the four lists out in
 * the same index order.
 */
using Grasshopper.Kernel;
using SyneLin.OpenModel.Material;
using PrideZa.Api.Connection.Model.Material;
using PrideZa.ConnectionApi;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoObjects;
using Enums = PrideZa.IOM2Rhino.RhinoObjects.Enums;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using Rhino.Runtime;

namespace VeltaLio.Components.Connection
{
    public class GetMaterialsWorker : ApiCallWorker<IConnectionApiClient>
    {
        private GH_ConProject project = null;
        private List<int> steelIds = new();

        private List<int> concreteIds = new();

        private List<int> weldingIds = new();

        private List<int> boltGradeIds = new();

        private List<GH_IdeaMaterial> steelMaterials = new();

        private List<GH_IdeaMaterial> concreteMaterials = new();

        private List<GH_IdeaMaterial> weldingMaterials = new();

        private List<GH_IdeaMaterial> boltGradeMaterials = new();

        public GetMaterialsWorker(GH_Component component) : base(component)
        {
        }

        public override BaseWorker Duplicate()
        {
            return new GetMaterialsWorker(Parent);
        }

        public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref project);
            DA.GetDataList(1, steelIds);
            DA.GetDataList(2, concreteIds);
            DA.GetDataList(3, weldingIds);
            DA.GetDataList(4, boltGradeIds);
        }

        public override void SetData(IGH_DataAccess DA)
        {
            DA.SetData(0, project);
            DA.SetDataList(1, steelMaterials);
            DA.SetDataList(2, concreteMaterials);
            DA.SetDataList(3, weldingMaterials);
            DA.SetDataList(4, boltGradeMaterials);
        }

        public override async Task ExecuteApiCall(PrideZa.ConnectionApi.IConnectionApiClient client)
        {
            var allMaterialsObjects = await client.Material.GetAllMaterialsAsync(project.ProjectId);
            // Each returned object is cast to Material so the generic filter can select subtypes
            // with OfType.
            var allMaterials = allMaterialsObjects.ConvertAll(material => (Material)material);

            FilterMaterials(allMaterials);
        }

        /// <summary>
        /// Each call reassigns its output list, so every run replaces the previous results instead
        /// of adding to them.
        /// </summary>
        private void FilterMaterials(List<Material> allMaterials)
        {
            steelMaterials = FilterMaterialByIds<MatSteel>(allMaterials, steelIds, Enums.MaterialType.Steel);
            concreteMaterials = FilterMaterialByIds<MatConcrete>(allMaterials, concreteIds, Enums.MaterialType.Concrete);
            weldingMaterials = FilterMaterialByIds<MatWelding>(allMaterials, weldingIds, Enums.MaterialType.Welding);
            boltGradeMaterials = FilterMaterialByIds<MaterialBoltGrade>(allMaterials, boltGradeIds, Enums.MaterialType.BoltGrade);
        }

        private List<GH_IdeaMaterial> FilterMaterialByIds<T>(List<Material> allMaterials, List<int> ids,
            Enums.MaterialType materialType) where T : Material
        {
            // OfType keeps materials of type T or a subtype of it. When ids are given, only those
            // whose Id is in the list stay, and ids with no match are skipped silently. Output
            // follows the project's order, not the order of the ids, and each survivor is wrapped
            // and labelled with the material type passed in.
            return (ids.Count > 0 ? allMaterials.OfType<T>().Where(material => ids.Contains(material.Id)).ToList() : allMaterials.OfType<T>().ToList())
                .ConvertAll(material => new GH_IdeaMaterial(new RhinoMaterial(material, materialType)));
        }
    }
}

/*
 * Fetches a project's cross-sections and materials through the connection API and turns each
 * cross-section into a Grasshopper wrapper with its material attached. GetData fills the project
 * and the id filter. ExecuteApiCall awaits two API calls and builds the result list, and SetData
 * writes the project and that list back out. Cross-sections whose material cannot be matched are
 * dropped before the optional id filter runs.
 */
using Grasshopper.Kernel;
using SyneLin.OpenModel.CrossSection;
using PrideZa.Api.Connection.Model.Material;
using PrideZa.ConnectionApi;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoObjects;
using Enums = PrideZa.IOM2Rhino.RhinoObjects.Enums;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;

namespace VeltaLio.Components.Connection
{
    public class GetCrossSectionsWorker : ApiCallWorker<IConnectionApiClient>
    {
        private GH_ConProject project = null;

        /// <summary>
        /// Ids from input 1; an empty list means every matched cross-section is output.
        /// </summary>
        private List<int> csIds = new();

        /// <summary>
        /// Reassigned on each ExecuteApiCall, so results from an earlier run do not pile up.
        /// </summary>
        private List<GH_IdeaCrossSection> crossSections = new();

        public GetCrossSectionsWorker(GH_Component component) : base(component)
        {
        }

        public override BaseWorker Duplicate()
        {
            return new GetCrossSectionsWorker(Parent);
        }

        public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref project);
            DA.GetDataList(1, csIds);
        }

        public override void SetData(IGH_DataAccess DA)
        {
            DA.SetData(0, project);
            DA.SetDataList(1, crossSections);
        }

        public override async Task ExecuteApiCall(PrideZa.ConnectionApi.IConnectionApiClient client)
        {
            var crossSectionObjects = await client.Material.GetCrossSectionsAsync(project.ProjectId);
            var crossSectionsParametric = crossSectionObjects.ConvertAll<CrossSectionParameter>(x => (CrossSectionParameter)x);

            var materials = await client.Material.GetAllMaterialsAsync(project.ProjectId);

            // A cross-section whose material id matches no steel, concrete, welding or bolt grade
            // material gets a null material and is removed by the Where. For example, three
            // cross-sections with one unmatched give two outputs.
            crossSections = crossSectionsParametric.Select(cs => new RhinoCrossSectionParameteric(GetMaterialForCrossSection(cs, materials),
                                                               new RhinoCrossSectionShapeByName(cs), cs.Name, false, false, false) { Id = cs.Id })
                                                   .Where(cs => cs.Material != null)
                                                   .Select(cs => new GH_IdeaCrossSection(cs))
                                                   .ToList();


            // The id filter runs after the material check, so an id listed here still yields
            // nothing if its cross-section had no matching material.
            if (csIds.Count > 0)
            {
                crossSections = crossSections.Where(cs => csIds.Contains(cs.Id)).ToList();
            }
        }

        /// <summary>
        /// Returns the first entry, in list order, that has one of the four material types and
        /// whose Id equals the cross-section's material Id, so equal ids across types resolve to
        /// whichever comes first. A cross-section with no material never matches and gets null.
        /// </summary>
        private RhinoMaterial GetMaterialForCrossSection(CrossSectionParameter crossSection, List<object> materials)
        {
            foreach (var material in materials)
            {
                if(material is SyneLin.OpenModel.Material.MatSteel steel && crossSection.Material?.Id == steel.Id)
                {
                    return new RhinoMaterial(steel, Enums.MaterialType.Steel);
                }

                if (material is SyneLin.OpenModel.Material.MatConcrete concrete && crossSection.Material?.Id == concrete.Id)
                {
                    return new RhinoMaterial(concrete, Enums.MaterialType.Concrete);
                }

                if (material is SyneLin.OpenModel.Material.MatWelding welding && crossSection.Material?.Id == welding.Id)
                {
                    return new RhinoMaterial(welding, Enums.MaterialType.Welding);
                }

                if (material is SyneLin.OpenModel.Material.MaterialBoltGrade boltGrade && crossSection.Material?.Id == boltGrade.Id)
                {
                    return new RhinoMaterial(boltGrade, Enums.MaterialType.BoltGrade);
                }
            }

            return null;
        }
    }
}

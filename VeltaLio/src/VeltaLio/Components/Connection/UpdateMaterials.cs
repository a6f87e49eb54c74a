/*
 * Grasshopper component that takes an open project plus lists of steel, concrete, weld and bolt
 * grade materials, with an UpdateMaterialsWorker doing the work behind it. It outputs the project
 * and four material lists through parameters that mirror the inputs.
 */
using Grasshopper.Kernel;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using System;
using System.Drawing;

namespace VeltaLio.Components.Connection
{
    public class UpdateMaterials : AsyncComponent
    {
        public UpdateMaterials() : base("Update Materials", "UM",
            "Update Materials in Project",
            "IDEA StatiCa", " App Common")
        {
            // Parameters are matched by index, so each list keeps the same position on both sides:
            // 1 steel, 2 concrete, 3 weld, 4 bolt grade.
            BaseWorker = new UpdateMaterialsWorker(this);
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override System.Drawing.Bitmap Icon => Resources.material_update;

        public override Guid ComponentGuid => new Guid("D4C35599-203B-4824-9D20-3EDDDFD5DDA8");

        protected override void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Project", "P", "Open project", GH_ParamAccess.item);
            pManager.AddGenericParameter("Steel Materials", "S", "Steel Materials", GH_ParamAccess.list);
            pManager.AddGenericParameter("Concrete Materials", "C", "Concrete Materials", GH_ParamAccess.list);
            pManager.AddGenericParameter("Weld Materials", "W", "Weld Materials", GH_ParamAccess.list);
            pManager.AddGenericParameter("Bolt Grades", "B", "Bolt Grades", GH_ParamAccess.list);

            // Only the project is required; any of the four material lists may be left
            // unconnected.
            pManager[1].Optional = pManager[2].Optional = pManager[3].Optional = pManager[4].Optional = true;
        }

        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            // Output 0 is the project, in the same slot as input 0, so the component can sit in a
            // chain of project-based components.
            pManager.AddGenericParameter("Project", "P", "Open project", GH_ParamAccess.item);
            pManager.AddGenericParameter("Steel Materials", "S", "Steel Materials", GH_ParamAccess.list);
            pManager.AddGenericParameter("Concrete Materials", "C", "Concrete Materials", GH_ParamAccess.list);
            pManager.AddGenericParameter("Weld Materials", "W", "Weld Materials", GH_ParamAccess.list);
            pManager.AddGenericParameter("Bolt Grades", "B", "Bolt Grades", GH_ParamAccess.list);

        }
    }
}

/*
 * Grasshopper component that reads an open project's materials and splits them into steel,
 * concrete, welding and bolt grade outputs, each with an optional id filter. A GetMaterialsWorker
 * does the fetching, and the project passes through unchanged so later components can chain on it.
 */
using Grasshopper.Kernel;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VeltaLio.Components.Connection
{
    public class GetMaterials : AsyncComponent
    {
        public GetMaterials() : base("Get Materials", "M",
            "Get Materials from the open project",
            "IDEA StatiCa", " App Common")
        {
            // The worker reads and writes parameters by index, so the input and output order below
            // must match its GetData and SetData.
            BaseWorker = new GetMaterialsWorker(this);
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override System.Drawing.Bitmap Icon => Resources.material_import;

        public override Guid ComponentGuid => new Guid("C25CEC2B-A110-47EC-867B-2BDC0A9E6B36");

        protected override void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Project", "P", "Open Project", GH_ParamAccess.item);
            pManager.AddIntegerParameter("Steel Ids", "S", "List of Steel Material Ids to filter on output", GH_ParamAccess.list);
            pManager.AddIntegerParameter("Concrete Ids", "C", "List of Concrete Material Ids to filter on output", GH_ParamAccess.list);
            pManager.AddIntegerParameter("Welding Ids", "W", "List of Welding Material Ids to filter on output", GH_ParamAccess.list);
            pManager.AddIntegerParameter("Bolt Grade Ids", "B", "List of Bolt Grade Material Ids to filter on output", GH_ParamAccess.list);

            // All four id lists are optional. An empty list keeps every material of that type, and
            // a non-empty one keeps only matching ids: steel ids {2, 5} with no concrete ids yield
            // steels 2 and 5 plus all concretes.
            pManager[1].Optional = pManager[2].Optional = pManager[3].Optional = pManager[4].Optional = true;
        }

        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Project", "P", "Open project", GH_ParamAccess.item);
            pManager.AddGenericParameter("Steel Materials", "S", "Steel Materials from the project", GH_ParamAccess.list);
            pManager.AddGenericParameter("Concrete Materials", "C", "Concrete Materials from the project", GH_ParamAccess.list);
            pManager.AddGenericParameter("Welding Materials", "W", "Welding Materials from the project", GH_ParamAccess.list);
            pManager.AddGenericParameter("Bolt Grade Materials", "B", "Bolt Grade Materials from the project", GH_ParamAccess.list);
        }
    }
}

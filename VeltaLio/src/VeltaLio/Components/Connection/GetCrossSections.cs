/*
 * Grasshopper component that reads the cross-sections of an open project. A GetCrossSectionsWorker
 * does all the fetching, and the project passes through unchanged next to the cross-section list.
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
    public class GetCrossSections : AsyncComponent
    {
        public GetCrossSections() : base("Get Cross Sections", "CS",
            "Get Cross-sections from the open project",
            "IDEA StatiCa", " App Common")
        {
            // The worker reads inputs and writes outputs by index, so the parameter order below
            // must match its GetData and SetData.
            BaseWorker = new GetCrossSectionsWorker(this);
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override System.Drawing.Bitmap Icon => Resources.cross_section_get;

        public override Guid ComponentGuid => new Guid("B472CD6F-2B43-4FF5-945B-F94AE2428980");

        protected override void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Project", "P", "Open project", GH_ParamAccess.item);
            pManager.AddIntegerParameter("Ids", "I", "List of ids to filter cross sections on output", GH_ParamAccess.list);
            // Only the id list is optional; if it is left empty, no id filtering happens.
            pManager[1].Optional = true;
        }

        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Project", "P", "Project", GH_ParamAccess.item);
            pManager.AddGenericParameter("Cross Sections", "CS", "Cross Sections from the project", GH_ParamAccess.list);
        }
    }
}

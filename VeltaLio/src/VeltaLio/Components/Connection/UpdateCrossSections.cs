/*
 * Grasshopper component that sends one cross-section to an open project through an
 * UpdateCrossSectionsWorker. It returns the project and the same cross-section so later components
 * can chain on them.
 */
using Grasshopper.Kernel;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using System;
using System.Drawing;

namespace VeltaLio.Components.Connection
{
    public class UpdateCrossSections : AsyncComponent
    {
        public UpdateCrossSections() : base("Update Cross-sections", "CS",
            "Update Cross-sections in project",
            "IDEA StatiCa", " App Common")
        {
            // The worker reads input 0 as the project and input 1 as the cross-section, so the
            // parameter order below must stay as it is.
            BaseWorker = new UpdateCrossSectionsWorker(this);
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override System.Drawing.Bitmap Icon => Resources.cross_section_update;

        public override Guid ComponentGuid => new Guid("E6D18E29-CD53-4091-8B9F-3F2190C2A0E5");

        protected override void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Project", "P", "Open project", GH_ParamAccess.item);
            // Neither input is optional, and both are single items.
            pManager.AddGenericParameter("Cross-section", "CS", "Cross-section", GH_ParamAccess.item);
        }

        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Project", "P", "Open project", GH_ParamAccess.item);
            pManager.AddGenericParameter("Cross-section", "CS", "Cross-section", GH_ParamAccess.item);
        }
    }
}

/*
 * Defines the Grasshopper component for fetching bolt assemblies from a project, placed in a
 * different subcategory from the connection components. It registers a project input and an
 * optional list of integer ids, plus outputs for the project and the fetched assemblies. Execution
 * is handed to a GetBoltAssembliesWorker.
 */
using System;
using System.Linq;
using Grasshopper.Kernel;
using System.Drawing;
using VeltaLio.Properties;
using PrideZa.ConnectionApi;

namespace VeltaLio.Components.Connection.MaterialController
{
    public class GetBoltAssemblies : VeltaLio.Components.ApiCommon.AsyncComponent
    {
        public GetBoltAssemblies() : base("Get Bolt Assemblies", "GBA", "Get Bolt Assemblies from the open project", "IDEA StatiCa", " App Common")
        {
            BaseWorker = new GetBoltAssembliesWorker(this);
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override Bitmap Icon => Resources.bolt_assemblies_get;
        public override Guid ComponentGuid => new Guid("B4E80F8F-9175-494C-B59D-092A4C96883B");

        protected override void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Project", "P", "Project", GH_ParamAccess.item);
            pManager.AddIntegerParameter("Bolt Assembly Ids", "BA", "Ids of the bolt assemblies to fetch", GH_ParamAccess.list);

            // Index 1 is the id list; marking it optional lets the component run with only a
            // project wired in.
            pManager[1].Optional = true;
        }


        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Project", "P", "Project", GH_ParamAccess.item);
            pManager.AddGenericParameter("Bolt Assemblies", "BA", "Bolt Assemblies from the project", GH_ParamAccess.list);
        }
    }
}

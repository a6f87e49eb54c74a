/*
 * Registers the component that sends a list of bolt assemblies to an open project, with the calls
 * made by UpdateBoltAssembliesWorker. It takes the project and a list of assemblies at inputs 0
 * and 1, and returns the project and the assemblies at outputs 0 and 1. These are the indexes the
 * worker reads and writes.
 */
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using SyneLin.OpenModel.Connection;
using Grasshopper.Kernel;
using System;
using VeltaLio.Properties;
using PrideZa.IOM2Rhino;

namespace VeltaLio.Components.Connection.MaterialController
{
    public class UpdateBoltAssemblies : AsyncComponent
    {
        public UpdateBoltAssemblies()
        : base("Update Bolt Assemblies", "UBA", "Update Bolt Assemblies in a Project", Constants.IdeaStatiCaResourceLocation, " App Common")
        {
            BaseWorker = new UpdateBoltAssembliesWorker(this);
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override System.Drawing.Bitmap Icon => Resources.bolt_assemblies_update;

        public override Guid ComponentGuid => new Guid("5B565B84-C28B-413D-9655-D45E1621B612");

        protected override void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
            // Add input parameters here
            pManager.AddGenericParameter("Project", "P", "Open project", GH_ParamAccess.item);
            pManager.AddGenericParameter("Bolt Assemblies", "BA", "Bolt Assemblies to update", GH_ParamAccess.list);
        }

        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            // Add return parameters here
            pManager.AddGenericParameter("Project", "P", "Open project", GH_ParamAccess.item);
            pManager.AddGenericParameter("Bolt Assemblies", "BA", "Updated Bolt Assemblies", GH_ParamAccess.list);
        }
    }
}

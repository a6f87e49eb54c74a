/*
 * Lists the material, cross-section and bolt-assembly library entries of one connection as three
 * Grasshopper outputs. SolveInstance reads the connection wrapper from input 0 and calls
 * GetLibraries on it. It then wraps each entry of the three collections in a GH_IdeaLibraryItem
 * and writes them to outputs 0, 1 and 2 in that order.
 */
using System;
using System.Linq;
using Grasshopper.Kernel;
using IdeaParametric.Connection;

namespace PrideZa.Grasshopper
{
    public class GetMaterialItems : GH_Component
    {
        public GetMaterialItems() : base("Get Material Items", "Materials", "Get list of Material items in the Connection", "IDEA StatiCa", " Connection")
        {
        }
        public override GH_Exposure Exposure => GH_Exposure.primary | GH_Exposure.obscure;
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Idea Connection", GH_ParamAccess.item);
        }
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Materials", "M", "Materials in the Connection Project.", GH_ParamAccess.list);
            pManager.AddGenericParameter("Cross Sections", "S", "Cross Sections in the Connection Project", GH_ParamAccess.list);
            pManager.AddGenericParameter("Bolt Assemblies", "B", "Bolt Assemblies in Connection Project", GH_ParamAccess.list);
        }

        /// <summary>
        /// If input 0 yields no connection, the method sets none of the outputs.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaConnection gHIdeaConnection = null;
            if (DA.GetData(0, ref gHIdeaConnection))
            {
                IdeaConnection connection = gHIdeaConnection.Value;

                if (connection != null)
                {
                    // This runs before any of the three collections is read, so the outputs show the
                    // collections as this call leaves them.
                    connection.GetLibraries();

                    // Each entry is wrapped one by one, so an empty collection gives an empty
                    // output list.
                    DA.SetDataList(0, connection.Materials.Select(x => new GH_IdeaLibraryItem(x)));

                    DA.SetDataList(1, connection.CrossSections.Select(x => new GH_IdeaLibraryItem(x)));

                    DA.SetDataList(2, connection.BoltAssemblies.Select(x => new GH_IdeaLibraryItem(x)));
                }
            }
        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.material_list;

        public override Guid ComponentGuid => new Guid("{f3b15c97-2236-41ed-90aa-6e8eec431ac4}");
    }
}

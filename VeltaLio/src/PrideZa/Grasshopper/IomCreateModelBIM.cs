/*
 * Bundles an open model, its optional results and an optional list of connection points into a
 * RhinoModelBim, and outputs it wrapped as a GH_IdeaModelBIM project. Nothing is output unless the
 * Open Model input has data. The result and connection-point inputs fall back to a default wrapper
 * and an empty list.
 */
using Grasshopper.Kernel;
using System;
using System.Collections.Generic;
using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino;
using System.Linq;
using PrideZa.Plugin;

namespace PrideZa.Grasshopper
{
    public class IomCreateModelBIM : GH_Component
    {
        public IomCreateModelBIM()
          : base("Create Model BIM (IOM)", "BIM",
              "Construct a Project from a IOM Model and IOM Model Results",
              "IDEA StatiCa", "  Open Model")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.secondary | GH_Exposure.obscure;

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model", "OM", "Open Model relating to the IOM Project", GH_ParamAccess.item);
            pManager.AddGenericParameter("Open Model Result", "OMR", "Open Model Results relating to the IOM Project", GH_ParamAccess.item);

            pManager.AddGenericParameter("Connection Points", "C", "Only Create Specific Connections which are avaliable in the IOM Model.",GH_ParamAccess.list);
            pManager.AddGenericParameter("Member1Ds", "M", "Option to Only Create Specific Members which are avaliable in the IOM Model. NOT IMPLEMENTED", GH_ParamAccess.list);
            pManager[1].Optional = pManager[2].Optional = pManager[3].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Project", "P", "Project", GH_ParamAccess.item);

        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaModel iomGH = null;

            // The Open Model input is the only required one, and every other step depends on it,
            // so the whole solve is skipped without it.
            if (DA.GetData(0, ref iomGH))
            {
                ModelBIM modelBIM = new ModelBIM();

                // Pre-created so that iomResultGH is not null when the optional result input is
                // empty. The RhinoModelBim constructor below then receives the Value of this
                // default wrapper.
                GH_IdeaModelResult iomResultGH = new GH_IdeaModelResult();
                DA.GetData(1, ref iomResultGH);

                List<GH_IdeaConnectionPoint> jointsGH = new List<GH_IdeaConnectionPoint>();
                // When no connection points are connected, the list stays empty and an empty list
                // of values is passed on.
                DA.GetDataList(2, jointsGH);

                // Each connection point wrapper is unpacked to its Value, keeping the order in
                // which the items arrived on the input.
                var rhinoBim = new RhinoModelBim(iomGH.Value, iomResultGH.Value, jointsGH.Select(x => x.Value).ToList());
                DA.SetData(0, new GH_IdeaModelBIM(rhinoBim));
            }
        }

        /// <summary>
        /// Provides an Icon for the component.
        /// </summary>
        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.document_iom_add;

        /// <summary>
		/// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid => new Guid("8B93374B-3CF1-4AC6-BC36-8AC8A75F5E58");
    }
}

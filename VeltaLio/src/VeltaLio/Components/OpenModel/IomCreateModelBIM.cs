/*
 * Assembles an Open Model, its results and a list of connection points into one project object for
 * connection design. SolveInstance runs its body only when a model is supplied. It then reads the
 * optional results and connection-point list and unwraps each goo to its Value. All three go to
 * RhinoModelBim, whose goo wrapper becomes the single Project output.
 */
using Grasshopper.Kernel;
using PrideZa.IOM2Rhino;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using PrideZa.IOM2Rhino.RhinoObjects;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using VeltaLio.GHGoo;
using SyneLin.OpenModel.Connection;
using PrideZa.Plugin;

namespace VeltaLio.Components.OpenModel
{
    /// <summary>
    /// Stes up a project with the right assignments
    /// </summary>
    public class IomCreateModelBIM : GH_Component
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public IomCreateModelBIM()
          : base("Create Model BIM (IOM)", "BIM", "Construct a Project from a IOM Model and IOM Model Results", "IDEA StatiCa", "   Open Model")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.secondary | GH_Exposure.obscure;

        /// <summary>
        /// Register inputs
        /// </summary>
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model", "OM", "Open Model relating to the IOM Project", GH_ParamAccess.item);
            pManager.AddGenericParameter("Open Model Result", "OMR", "Open Model Results relating to the IOM Project", GH_ParamAccess.item);
            pManager.AddGenericParameter("Connection Points", "C", "Only Create Specific Connections which are avaliable in the IOM Model.", GH_ParamAccess.list);
            pManager.AddGenericParameter("Member1Ds", "M", "Option to Only Create Specific Members which are avaliable in the IOM Model. NOT IMPLEMENTED", GH_ParamAccess.list);
            // Only the model is required; results, connection points and members may be left
            // unconnected.
            pManager[1].Optional = pManager[2].Optional = pManager[3].Optional = true;
        }
        /// <summary>
        /// Register outputs
        /// </summary>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Project", "P", "Project", GH_ParamAccess.item); ;
        }
        /// <summary>
        /// Main run
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaModel? model = null;

            // Without a model nothing is built and the Project output stays empty.
            if(DA.GetData(0, ref model))
            {
                ModelBIM modelBim = new ModelBIM();
                // The result goo starts as an empty instance, so when the optional input is
                // unconnected, its default Value is what reaches RhinoModelBim.
                GH_IdeaModelResult? modelResult = new GH_IdeaModelResult();
                DA.GetData(1, ref modelResult);

                List<GH_IdeaConnectionPoint?> connectionPoints = new List<GH_IdeaConnectionPoint?>();
                // GetDataList appends into the list created just above, so the list stays empty
                // when nothing is connected.
                DA.GetDataList(2, connectionPoints);

                // Each connection-point goo is unwrapped to its Value; an empty input list gives
                // RhinoModelBim an empty list.
                RhinoModelBim omBim = new RhinoModelBim(model.Value, modelResult.Value, connectionPoints.Select(x => x.Value).ToList());
                DA.SetData(0, new GH_IdeaModelBIM(omBim));
            }

        }
        protected override System.Drawing.Bitmap Icon => Properties.Resources.document_iom_add;
        public override Guid ComponentGuid => new Guid("8B93374B-3CF1-4AC6-BC36-8AC8A75F5E58");

    }
}

/*
 * Applies a set of edits to an IOM model and outputs the edited model. The input model is wrapped
 * in a RhinoModel, and the optional list inputs are passed to it in a fixed order: members, then
 * load cases, then load combinations, then connection points. Each connection point is routed by
 * checking its name against the input model. The RhinoModel is then output, wrapped in a new
 * GH_IdeaModel.
 */
using PrideZa.Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System;
using System.Collections.Generic;
using Rhino.Geometry;
using VeltaLio.GHGoo;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo.Interfaces;

namespace VeltaLio.Components.OpenModel
{
    public class IomModelModify_OBSOLETE : GH_Component
    {
        public IomModelModify_OBSOLETE()
          : base("Modify Open Model (IOM)", "ModelModify",
              "Modify an Open Model",
              "IDEA StatiCa", "   Open Model")
        {

        }
        /// <summary>
        /// Hidden exposure keeps the component off the toolbar, though definitions that already
        /// hold it still load it by its ComponentGuid.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model", "M", "Open Model to Modify", GH_ParamAccess.item);
            pManager.AddGenericParameter("Member 1Ds", "M", "Members to Update in the Model", GH_ParamAccess.list);
            pManager.AddGenericParameter("Load Cases", "L", "Load Cases to Add or Update in the Model", GH_ParamAccess.list);
            pManager.AddGenericParameter("Load Combinations", "C", "Load Combinations to Add or Update in the Model", GH_ParamAccess.list);
            pManager.AddGenericParameter("Connection Points", "CP", "Connection Points to Add or Modify", GH_ParamAccess.list);

            // Only the model is required; an unset list input leaves its list empty, so the
            // matching loop below does nothing.
            pManager[1].Optional = pManager[2].Optional = pManager[3].Optional = pManager[4].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model", "M", "Modified Open Model", GH_ParamAccess.item);

        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaModel ggh_iom = null;
            // With no model, or a null one, the component returns before setting any output.
            if (!DA.GetData<GH_IdeaModel>(0, ref ggh_iom) || ggh_iom == null) return;
            RhinoModel rm = new RhinoModel(ggh_iom.Value);

            List<GH_IdeaConnectionPoint> cpGoo = new List<GH_IdeaConnectionPoint>();
            List<GH_IdeaMember1d> m1DGoo = new List<GH_IdeaMember1d>();
            List<GH_IdeaLoadCase> lcGoo = new List<GH_IdeaLoadCase>();
            List<GH_IdeaLoadCombination> cbGoo = new List<GH_IdeaLoadCombination>();


            DA.GetDataList<GH_IdeaMember1d>(1, m1DGoo);
            DA.GetDataList<GH_IdeaLoadCase>(2, lcGoo);
            DA.GetDataList<GH_IdeaLoadCombination>(3, cbGoo);
            DA.GetDataList<GH_IdeaConnectionPoint>(4, cpGoo);

            foreach (var m in m1DGoo)
            {
                rm.UpdateMember(m.Value);
            }

            foreach (var lc in lcGoo)
            {
                rm.UpdateLoadCase(lc.Value);
            }

            foreach (var lc in cbGoo)
            {
                rm.UpdateLoadCombination(lc.Value);
            }

            foreach (var cp in cpGoo)
            {
                // A point whose name is absent from the input model goes to GetConnectionPoint,
                // and one whose name is present goes to UpdateConnectionPoint, so the name acts as
                // the match key.
                if (!ggh_iom.Value.DoesConnectionPointExist(cp.Value.Name))
                {
                    rm.GetConnectionPoint(cp.Value);
                }
                else
                {
                    rm.UpdateConnectionPoint(cp.Value);
                }
            }

            // The output wraps rm, the model that every edit above was made through, in a new goo
            // object.
            DA.SetData(0, new GH_IdeaModel(rm));

        }
        protected override System.Drawing.Bitmap Icon => Properties.Resources.document_iom_edit;
        public override Guid ComponentGuid => new Guid("{a82e05b7-2a33-4a72-ab94-3e9effbca602}");
    }
}

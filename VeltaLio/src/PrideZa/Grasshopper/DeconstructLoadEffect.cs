/*
 * Unpacks a connection load effect into its id, name and percentage flag, plus per-entry lists of
 * member ids, positions and the six internal force components. SolveInstance reads one
 * GH_IdeaLoadEffect and, if it carries a LoadEffect, copies each property to the output slot with
 * the index it was registered under. The lists are passed through as they are, so their entries
 * keep their order and line up by index.
 */
using Grasshopper.Kernel;
using IdeaParametric.Serialization;
using System;
using System.Collections.Generic;

namespace PrideZa.Grasshopper
{
    public class DeconstructLoadEffect : GH_Component
    {
        public DeconstructLoadEffect()
          : base("Deconstruct Load Effect", "Deconstruct Load Effect",
              "Decosntruct IDEA Connection Project Load Effect",
              "IDEA StatiCa", " Connection")
        {
        }
        /// <summary>
        /// quarternary places the component in the fourth toolbar group, ahead of the quinary
        /// report and member components; obscure hides it from the main panel.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.quarternary | GH_Exposure.obscure;
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Load Effect", "L", "Connection Load Effect", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddIntegerParameter("Id", "I", "Id of Load Effect IDEA Connection Project", GH_ParamAccess.item);
            pManager.AddTextParameter("Name", "N", "Name of Load Effect in IDEA Connection Project", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Percentage", "P", "Whether the Information is Presented in Percentage or Explicit Force", GH_ParamAccess.item);
            // The output order here fixes the slot indexes used by SetData and SetDataList in
            // SolveInstance, so adding or reordering outputs needs matching changes there.
            pManager.AddIntegerParameter("Member Id", "Id", "Id of Member", GH_ParamAccess.list);
            pManager.AddTextParameter("Position", "P", "Position of Load Effect", GH_ParamAccess.list);
            pManager.AddNumberParameter("N", "N", "List of Axial Forces at the corresponding Postions", GH_ParamAccess.list);
            pManager.AddNumberParameter("Qy", "Qy", "List of Qy Shear Forces at the corresponding Postions", GH_ParamAccess.list);
            pManager.AddNumberParameter("Qz", "Qz", "List of Qz Shear Forces at the corresponding Postions", GH_ParamAccess.list);
            pManager.AddNumberParameter("Mx", "Mx", "List of Mx Moment Forces at the corresponding Postions", GH_ParamAccess.list);
            pManager.AddNumberParameter("My", "My", "List of My Moment Forces at the corresponding Postions", GH_ParamAccess.list);
            pManager.AddNumberParameter("Mz", "Mz", "List of Mz Moment Forces at the corresponding Postions", GH_ParamAccess.list);

        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaLoadEffect lE = null;
            // With no input, or with a wrapper whose Value is null, every output is left empty and
            // no error is raised.
            if (DA.GetData(0, ref lE))
            {
                LoadEffect loadEffect = lE.Value;
                if (loadEffect != null)
                {
                    DA.SetData(0, loadEffect.id);
                    DA.SetData(1, loadEffect.name);
                    DA.SetData(2, loadEffect.percentageLoad);
                    // SegmentIds feeds the Member Id output; the force lists are sent as they are,
                    // index by index, with no reordering.
                    DA.SetDataList(3, loadEffect.SegmentIds);
                    DA.SetDataList(4, loadEffect.Positions);
                    DA.SetDataList(5, loadEffect.N);
                    DA.SetDataList(6, loadEffect.Qy);
                    DA.SetDataList(7, loadEffect.Qz);
                    DA.SetDataList(8, loadEffect.Mx);
                    DA.SetDataList(9, loadEffect.My);
                    DA.SetDataList(10, loadEffect.Mz);
                }
            }
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return VeltaLio.Properties.Resources.load_wrench; }
        }
        public override Guid ComponentGuid => new Guid("{79fe0999-83fc-440c-9772-652f74916cd1}");
    }
}

/*
 * Applies a list of connection template assigns to a connection and outputs the resulting
 * connection. SolveInstance works only when Active is on, which is true by default, and at least
 * one template assign is read from input 1. It then builds a new IdeaConnection from the input's
 * value, reads the reset flag and save suffix, and passes the unwrapped assigns with them to
 * ApplyTemplate in one call. If Active is false or no assigns arrive, output 0 is left unset.
 */
using Grasshopper.Kernel;
using IdeaParametric.Connection;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Grasshopper
{
    public class ApplyTemplate : GH_Component
    {
        public ApplyTemplate() : base("Apply Template", "ApplyTemp", "Apply a template to an Idea Connection. You can choose to Remove/Reset all existing operations. This component allows you to apply multiple templates in a logical manner at once.", "IDEA StatiCa", " Connection")
        {
        }
        public override GH_Exposure Exposure => GH_Exposure.tertiary;
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Idea Connection to Apply the Template", GH_ParamAccess.item);
            pManager.AddGenericParameter("Template Assigns", "T", "Idea Connection Template Assigns", GH_ParamAccess.list);
            // This defaults to true, so existing operations are reset unless the input is set to
            // false.
            pManager.AddBooleanParameter("Reset Operations", "R", "Choose to Reset all Operations before Applying Template", GH_ParamAccess.item, true);
            pManager.AddTextParameter("Save As Suffix", "S", "Optional Save As Suffix. If provided it Saves the Previous Project as a new Connection Project. If Empty the project will be Saved over the top of the existing project when the template is applied.", GH_ParamAccess.item, "");
            // Unlike the calculate component, this one is active by default and runs as soon as
            // inputs are connected.
            pManager.AddBooleanParameter("Active", "A", "Choose wether this component is active or not", GH_ParamAccess.item, true);
        }
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection with the Template Applied", GH_ParamAccess.item);

        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            bool active = false;
            DA.GetData(4, ref active);

            if (active)
            {
                GH_IdeaConnection gHIdeaConnection = null;
                DA.GetData(0, ref gHIdeaConnection);

                List<GH_ConnectionTemplateAssign> gHConnectionTemplateAssigns = new List<GH_ConnectionTemplateAssign>();

                // GetDataList returns false when nothing is supplied, which skips the whole apply
                // step.
                if (DA.GetDataList(1, gHConnectionTemplateAssigns))
                {
                    IdeaConnection connection = new IdeaConnection(gHIdeaConnection.Value);

                    // The local default matches the parameter default of true.
                    bool reset = true;
                    DA.GetData(2, ref reset);

                    string saveAsSuffix = "";
                    DA.GetData(3, ref saveAsSuffix);

                    // applies template
                    connection.ApplyTemplate(gHConnectionTemplateAssigns.Select(x => x.Value).ToList(), reset, saveAsSuffix);

                    // The connection built here is wrapped and output, not the input wrapper.
                    DA.SetData(0, new GH_IdeaConnection(connection));
                }
            }
        }
        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.connection_library_search;

        public override Guid ComponentGuid => new Guid("F08E7A18-9759-48A2-BC73-36463C3CBF2D");
    }
}

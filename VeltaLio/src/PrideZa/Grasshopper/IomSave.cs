/*
 * Writes a model, model result or BIM model to an XML file when the Active flag is true, and
 * reports the path that was written. The incoming goo is checked against the three wrapper types
 * in turn, and the first match calls its own SaveFile.
 */
using System;
using System.Windows.Forms;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;
using SyneLin.OpenModel.Result;

namespace PrideZa.Grasshopper
{
    public class IomSave : GH_Component
    {
        public IomSave()
          : base("Save XML (IOM)", "IOMFileSave", "Save IOM ModelBIM/Model/Model Results to File", "IDEA StatiCa", "  Open Model")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model", "M", "IOM Model / IOM Model Result / IOM Model BIM to save", GH_ParamAccess.item);
            pManager.AddTextParameter("Path", "P", "Path to save IOM Model. Path should have an .xml extension.", GH_ParamAccess.item);
            // Active defaults to true, so saving happens on every solve unless a false value is
            // connected.
            pManager.AddBooleanParameter("Active", "A", "Active for Saving.", GH_ParamAccess.item, true);
        }

        public override GH_Exposure Exposure => GH_Exposure.quarternary;

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddTextParameter("Path", "P", "Path if Successful", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // The input is read as IGH_Goo rather than a specific wrapper so that one input can
            // accept all three saveable types.
            IGH_Goo m = null;
            string path = "";
            bool active = false;

            DA.GetData(0, ref m);
            DA.GetData(1, ref path);
            DA.GetData(2, ref active);


            string filepath = "";
            // When Active is false, nothing is written and the Path output stays empty.
            if (active)
            {
                // Any other input type falls through to an error message and leaves the output
                // empty.
                if (m is GH_IdeaModel model)
                {
                    filepath = model.Value.SaveFile(path);
                    // The output carries the string that SaveFile returns, not the path that was
                    // passed in.
                    DA.SetData(0, filepath);
                }
                else if (m is GH_IdeaModelResult modelRes)
                {
                    filepath = modelRes.Value.SaveFile(path);
                    DA.SetData(0, filepath);
                }
                else if (m is GH_IdeaModelBIM modelBIM)
                {
                    filepath = modelBIM.Value.SaveFile(path);
                    DA.SetData(0, filepath);
                }
                else
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Cannot Save IOM type");
            }
        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.document_xml_arrow_down;

        public override Guid ComponentGuid => new Guid("{7b16e83b-01ad-4ef6-8ba2-fd281637c4fd}");
    }
}

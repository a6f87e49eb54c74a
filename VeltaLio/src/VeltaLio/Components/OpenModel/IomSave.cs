/*
 * Writes an IOM model, model result or model BIM to a file and outputs the path returned by the
 * save. The input is taken as generic goo and matched against the three wrapper types in turn. The
 * first match calls its own SaveFile with the given path. Nothing is written or output while the
 * Active flag is false.
 */
using PrideZa.Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System;

using VeltaLio.GHGoo;


namespace VeltaLio.Components.OpenModel
{
    public class IomSave : GH_Component
    {
        public IomSave()
          : base("Save XML (IOM)", "IOMFileSave",
              "Save IOM ModelBIM/Model/Model Results to File",
              "IDEA StatiCa", "   Open Model")
        {

        }
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model", "M", "IOM Model / IOM Model Result / IOM Model BIM to save", GH_ParamAccess.item);
            pManager.AddTextParameter("Path", "P", "Path to save IOM Model. Path should have an .xml extension.", GH_ParamAccess.item);
            // Active defaults to true, so a connected model and path are saved on every solve
            // unless this input is turned off.
            pManager.AddBooleanParameter("Active", "A", "Active for Saving.", GH_ParamAccess.item, true);
        }
        public override GH_Exposure Exposure => GH_Exposure.quarternary;
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddTextParameter("Path", "P", "Path if Successful", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            IGH_Goo iomModelGoo = null;
            string path = "";
            bool save = false;

            DA.GetData<IGH_Goo>(0, ref iomModelGoo);
            DA.GetData<string>(1, ref path);
            DA.GetData<bool>(2, ref save);

            string resPath = "";

            // With save false the output stays empty, so downstream components receive no path.
            if (save == true)
            {
                // Each branch sets the output to the string that SaveFile returns; the path itself
                // is not checked here for an .xml extension.
                if (iomModelGoo as GH_IdeaModel is GH_IdeaModel gh_model)
                {
                    resPath = gh_model.Value.SaveFile(path);
                    DA.SetData(0, resPath);
                }
                else if (iomModelGoo as GH_IdeaModelResult is GH_IdeaModelResult gh_res)
                {
                    resPath = gh_res.Value.SaveFile(path);
                    DA.SetData(0, resPath);
                }
                else if (iomModelGoo as GH_IdeaModelBIM is GH_IdeaModelBIM gh_bim)
                {
                    resPath = gh_bim.Value.SaveFile(path);
                    DA.SetData(0, resPath);
                }
                else
                {
                    // Any other goo reaches this branch, including a null item, because a type
                    // pattern test on null fails.
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Cannot Save IOM type");
                }
            }
            
        }


        protected override System.Drawing.Bitmap Icon => Properties.Resources.document_xml_arrow_down;
   
        public override Guid ComponentGuid => new Guid("{7b16e83b-01ad-4ef6-8ba2-fd281637c4fd}");
    }
}

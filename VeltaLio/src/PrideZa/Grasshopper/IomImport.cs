/*
 * Reads an XML file from a path and outputs its contents as a model, a model result, or both.
 * IomXmlImportFactory.Import returns a tuple. When the model and result parts are present, each is
 * wrapped in its Rhino type and then its Grasshopper type.
 */
using System;
using System.Windows.Forms;
using Grasshopper.Kernel;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.IomTools;

namespace PrideZa.Grasshopper
{
    public class IomImport : GH_Component
    {
        public IomImport()
          : base("Import IOM File (IOM)", "IOM", "Import Open Model, Open Model Result, Open Model Container or ModelBIM XML from File Path", "IDEA StatiCa", "  Open Model")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Filepath", "P", "Filepath to Open Model XML Definition", GH_ParamAccess.item);
        }

        /// <summary>
        /// Primary exposure places this component in the first group of its toolbar panel.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.primary;

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model", "M", "Imported IOM Model (if it exists).", GH_ParamAccess.item);
            pManager.AddGenericParameter("Open Model Result", "R", "Imported IOM Model (if it exists).", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string path = "";
            if (DA.GetData(0, ref path))
            {
                // Either part of the tuple may be null, depending on what the file held, so each
                // output is filled independently.
                var (filename, model, result) = IomXmlImportFactory.Import(path);

                // When model is null, output 0 stays empty rather than carrying a null wrapper.
                // The same holds for result on output 1.
                if (model != null)
                {
                    RhinoModel m = new RhinoModel(model);
                    DA.SetData(0, new GH_IdeaModel(m));
                }

                if (result != null)
                {
                    RhinoModelResult res = new RhinoModelResult(result);
                    DA.SetData(1, new GH_IdeaModelResult(res));
                }
            }
        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.document_iom_import;

        public override Guid ComponentGuid => new Guid("0C13CE3B-6B14-4ED2-B223-537247081CEC");
    }
}

/*
 * Reads an Open Model XML file from a text path and passes its contents on as Grasshopper data.
 * SolveInstance hands the path to IomXmlImportFactory.Import, which returns a tuple of a type
 * string, an optional model and an optional result. Each part that comes back non-null is wrapped
 * first in a Rhino-side object (RhinoModel or RhinoModelResult), then in a Grasshopper goo, and
 * set on its own output. One file may therefore fill either output, both or neither.
 */
using Grasshopper.Kernel;
using PrideZa.IOM2Rhino;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Result;
using PrideZa.IOM2Rhino.IomTools;
using System;

using VeltaLio.GHGoo;
using SyneLin.OpenModel.Model;
using PrideZa.IOM2Rhino.OpenModelRS;

namespace VeltaLio.Components.OpenModel
{
    /// <summary>
    /// Imports an IOM Model Project
    /// </summary>
    public class IomImport : GH_Component
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public IomImport()
          : base("Import IOM File (IOM)", "IOM", "Import Open Model, Open Model Result, Open Model Container or ModelBIM XML from File Path", "IDEA StatiCa", "   Open Model")
        {
        }
        /// <summary>
        /// Register inputs 
        /// </summary>
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Filepath", "P", "Filepath to Open Model XML Definition", GH_ParamAccess.item);
        }

        public override GH_Exposure Exposure => GH_Exposure.primary;

        /// <summary>
        /// Register outputs
        /// </summary>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model", "M", "Imported IOM Model (if it exists).", GH_ParamAccess.item);
            pManager.AddGenericParameter("Open Model Result", "R", "Imported IOM Model (if it exists).", GH_ParamAccess.item);
        }

        /// <summary>
        /// Main run
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string filepath = "";
            // GetData returns false when the path input carries no value; in that case nothing is
            // imported and both outputs stay empty.
            if (DA.GetData(0, ref filepath))
            {
                (string Type, SyneLin.OpenModel.OpenModel? Model, OpenModelResult? Result) = IomXmlImportFactory.Import(filepath);

                // The two outputs are filled independently, so a file that yields only results
                // leaves the model output empty, and the reverse.
                if (Model != null)
                {
                    RhinoModel om = new RhinoModel(Model);
                    DA.SetData(0, new GH_IdeaModel(om));
                }

                if (Result != null)
                {
                    RhinoModelResult omr = new RhinoModelResult(Result);
                    DA.SetData(1, new GH_IdeaModelResult(omr));
                }

            }
        }
        protected override System.Drawing.Bitmap Icon => Properties.Resources.document_iom_import_iom;
        public override Guid ComponentGuid => new Guid("0C13CE3B-6B14-4ED2-B223-537247081CEC");

    }
}

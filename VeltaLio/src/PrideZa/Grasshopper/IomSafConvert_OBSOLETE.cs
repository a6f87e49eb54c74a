/*
 * Converts a structural exchange spreadsheet at a file path into a model and its results, without
 * any cross-section mapping. The conversion runs only when Active is true and a path is supplied.
 * Any exception from opening or converting the file is reported as a warning instead of failing
 * the solve.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;
using PrideZa.Plugin;
using PrideZa.SAF2IOM;

namespace PrideZa.Grasshopper
{
    public class IomSafConvert_OBSOLETE : GH_Component
    {
        public IomSafConvert_OBSOLETE()
            : base("Convert SAF File (IOM)", "SAF2IOM", "Import and Convert a SAF File (.xlxs) from path to IOM Model and Results",
                "Contoso Structural",
                "  Open Model")
        { }

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Filepath", "P", "Filepath to SAF file (.xlsx)", GH_ParamAccess.item);
            // Active defaults to true, so wiring a path alone triggers a conversion.
            pManager.AddBooleanParameter("Active", "A", "Activate conversion",GH_ParamAccess.item, true);
        }

        /// <summary>
        /// Hidden exposure keeps this component off the tab.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model", "M", "Imported IOM Model", GH_ParamAccess.item);
            pManager.AddGenericParameter("Open Model Result", "R", "Imported IOM Results", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string value = "";
            bool active = false;
            // Active sits at index 1 here and is read before the path, so when it is false the
            // path is never read.
            DA.GetData(1, ref active);
            if (active && DA.GetData<string>(0, ref value))
            {
                try
                {
                    // The memory stream is passed to the converter with the read-only file stream,
                    // and both are disposed after the two outputs are set.
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        using (var fileStream = new FileStream(value, FileMode.Open, FileAccess.Read))
                        {
                            // The country code is always ECEN, whatever the file contains.
                            ModelBIM model = new SAF2IOMConverter().Convert(new SafConvertInput(SyneLin.OpenModel.CountryCode.ECEN, fileStream, memoryStream));
                            DA.SetData(0, new GH_IdeaModel(new RhinoModel(model.Model)));
                            DA.SetData(1, new GH_IdeaModelResult(new RhinoModelResult(model.Results)));

                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the exception message is shown; nothing is output for a failed
                    // conversion.
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, ex.Message);
                }

            }




        }

        /// <summary>
        /// Provides an Icon for the component.
        /// </summary>
        protected override Bitmap Icon => VeltaLio.Properties.Resources.document_saf_import;

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid => new Guid("AB7080BB-D074-46F5-A138-8F76092008F0");
    }
}

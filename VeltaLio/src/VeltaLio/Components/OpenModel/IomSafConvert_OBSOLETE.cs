/*
 * Converts a SAF spreadsheet into an Open Model and its results, without any cross-section
 * mapping. SolveInstance reads the Active flag and then the path, and opens the file read-only. It
 * runs SAF2IOMConverter with the country code fixed to CZ, then wraps the resulting model and
 * results in Rhino-side objects and Grasshopper goo for its two outputs. Any exception during
 * opening or conversion is reported as an error message and leaves both outputs unset.
 */
using Grasshopper.Kernel;
using PrideZa.IOM2Rhino;
using System;
using System.IO;
using PrideZa.SAF2IOM;
using PrideZa.SAF2IOM.ContentConverter.Inputs;

namespace VeltaLio.Components.OpenModel
{
    /// <summary>
    /// Converts a SAF file into an Open Model and Open Model Result (obsolete version)
    /// </summary>
    public class IomSafConvert_OBSOLETE : GH_Component
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public IomSafConvert_OBSOLETE()
          : base("Convert SAF File (IOM)", "SAF2IOM",
              "Import and Convert a SAF File (.xlxs) from path to IOM Model and Results",
              "IDEA StatiCa", "   Open Model")
        {
        }
        /// <summary>
        /// Register Inputs 
        /// </summary>
        /// <param name="pManager"></param>
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Filepath", "P", "Filepath to SAF file (.xlsx)", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Active", "A", "Activate conversion", GH_ParamAccess.item, true);
        }
        /// <summary>
        /// Hidden exposure keeps the component off the toolbar, while its GUID still lets saved
        /// definitions that use it load and run.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        /// <summary>
        /// Register outputs
        /// </summary>
        /// <param name="pManager"></param>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model", "M", "Imported IOM Model", GH_ParamAccess.item);
            pManager.AddGenericParameter("Open Model Result", "R", "Imported IOM Results", GH_ParamAccess.item);
        }
        /// <summary>
        /// Converts the SAF file into an Open Model and Open Model Result
        /// </summary>
        /// <param name="DA"></param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string filepath = "";
            bool active = false;
            // Active sits at index 1 here rather than index 2 as in IomSafConvert, because this
            // component has no Mapping input; the indices must match the order registered above.
            DA.GetData(1, ref active);
            if (active)
            {
                if (DA.GetData(0, ref filepath))
                {
                    try
                    {
                        using (var bookmemoryStream = new MemoryStream())
                        {
                            // The file is opened read-only, and both streams stay open only for
                            // the conversion and the setting of outputs.
                            using (FileStream bookFileStream = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                            {

                                SAF2IOMConverter converter = new SAF2IOMConverter();
                                var modelBim = converter.Convert(new SafConvertInput(SyneLin.OpenModel.CountryCode.CountryCode_CZ, bookFileStream, bookmemoryStream));

                                RhinoModel omImport2 = new RhinoModel(modelBim.Model);
                                DA.SetData(0, new GHGoo.GH_IdeaModel(omImport2));
                                DA.SetData(1, new GHGoo.GH_IdeaModelResult(new RhinoModelResult(modelBim.Results)));
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
                    }
                }
            }

        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.document_saf_import;
        /// <summary>
        /// This GUID differs from that of IomSafConvert, which has the same display name and
        /// nickname; the GUID is what tells the two components apart.
        /// </summary>
        public override Guid ComponentGuid => new Guid("AB7080BB-D074-46F5-A138-8F76092008F0");

    }
    
}

/*
 * Converts a SAF spreadsheet into an Open Model and its results, optionally remapping named
 * cross-sections through a JSON library supplied by the user. When Active is true and a path is
 * given, SolveInstance opens the file read-only and runs SAF2IOMConverter with the country code
 * fixed to CZ. It wraps the model in a RhinoModel, applies the section mapping to it, and sets
 * three outputs: the model, the results, and the mapping outcome serialized back to JSON. That
 * JSON can be pasted into the Mapping input on a later run. Any exception during the conversion
 * becomes an error message and leaves all outputs unset.
 */
using Grasshopper.Kernel;
using PrideZa.IOM2Rhino;
using System;
using System.IO;
using PrideZa.SAF2IOM;
using PrideZa.IOM2Rhino.Libraries;
using Newtonsoft.Json;
using SyneLin.OpenModel;
using PrideZa.SAF2IOM.ContentConverter.Inputs;

namespace VeltaLio.Components.OpenModel
{
    /// <summary>
    /// This component converts a SAF file into an Open Model and Open Model Result.
    /// Can specify custom mapping for named cross-sections.
    /// </summary>
    public class IomSafConvert : GH_Component
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public IomSafConvert()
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
            pManager.AddTextParameter("Mapping", "M", "Section and materials mapping Json string for non-parametric cross-sections", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Active", "A", "Activate conversion", GH_ParamAccess.item, true);
            // Only Mapping is optional; when it is absent the conversion still runs, using an
            // empty library object.
            pManager[1].Optional = true;
        }
        public override GH_Exposure Exposure => GH_Exposure.primary;

        /// <summary>
        /// Register outputs
        /// </summary>
        /// <param name="pManager"></param>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model", "M", "Imported IOM Model", GH_ParamAccess.item);
            pManager.AddGenericParameter("Open Model Result", "R", "Imported IOM Results", GH_ParamAccess.item);
            pManager.AddTextParameter("Mapping", "M", "Provides final mapping result of section mapping. Copy and paste the output of this to modify input mapping.", GH_ParamAccess.item);
        }
        /// <summary>
        /// Converts the SAF file and maps the named cross-sections to the library
        /// </summary>
        /// <param name="DA"></param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string filepath = "";
            bool active = false;
            // Active is registered with a default of true, so the conversion runs unless a false
            // is supplied; the local false applies only if no value can be read at all.
            DA.GetData(2, ref active);
            if (active)
            {
                if (DA.GetData(0, ref filepath))
                {
                    try
                    {
                        // The memory stream is passed to the converter together with the file
                        // stream, and both using blocks dispose of them only after the outputs
                        // have been set.
                        using (var bookmemoryStream = new MemoryStream())
                        {
                            using (FileStream bookFileStream = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                            {

                                SAF2IOMConverter converter = new SAF2IOMConverter();
                                var modelBim = converter.Convert(new SafConvertInput(CountryCode.CountryCode_CZ, bookFileStream, bookmemoryStream));

                                
                                //Mapping section library
                                string jsonString = "";
                                LibraryConversion mappingLib = new LibraryConversion();
                                // Without a Mapping string, the newly constructed
                                // LibraryConversion is used; a supplied string replaces it
                                // entirely through Newtonsoft deserialization.
                                if (DA.GetData(1, ref jsonString))
                                {
                                    mappingLib = JsonConvert.DeserializeObject<LibraryConversion>(jsonString);
                                }


                                RhinoModel omImport2 = new RhinoModel(modelBim.Model);
                                // The third output serializes this returned mapping result, not
                                // the input library, so it shows the outcome of this run.
                                var conversionResult = omImport2.MapNamedCrossSectionsToLibrary(mappingLib, false);

                                DA.SetData(0, new GHGoo.GH_IdeaModel(omImport2));
                                DA.SetData(1, new GHGoo.GH_IdeaModelResult(new RhinoModelResult(modelBim.Results)));
                                DA.SetData(2, JsonConvert.SerializeObject(conversionResult));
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
        public override Guid ComponentGuid => new Guid("{78d81979-e71f-4bd7-8982-6a87888b34cd}");

    }
    
}

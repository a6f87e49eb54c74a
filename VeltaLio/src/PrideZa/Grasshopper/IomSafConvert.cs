/*
 * Reads a structural exchange spreadsheet from a file path and converts it into a model and its
 * results. It also maps the model's named cross-sections onto a library and returns that mapping
 * as JSON. The conversion runs only when Active is true and a path is supplied. An optional
 * mapping JSON replaces the empty default library before mapping, so the JSON output can be edited
 * and wired back in. Any exception from opening, converting, deserialising or mapping becomes a
 * warning, and no outputs are set for that solve.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino.Libraries;
using PrideZa.IOM2Rhino;
using PrideZa.Plugin;
using PrideZa.SAF2IOM;

namespace PrideZa.Grasshopper
{
    public class IomSafConvert : GH_Component
    {
        public IomSafConvert()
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
            pManager.AddTextParameter("Mapping", "M", "Section and materials mapping Json string for non-parametric cross-sections", GH_ParamAccess.item);
            // Active defaults to true, so a path alone is enough to trigger conversion.
            pManager.AddBooleanParameter("Active", "A", "Activate conversion", GH_ParamAccess.item, true);

            // Only the mapping input may be left unwired; without it, an empty LibraryConversion
            // is used.
            pManager[1].Optional = true;
        }

        public override GH_Exposure Exposure => GH_Exposure.primary;

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model", "M", "Imported IOM Model", GH_ParamAccess.item);
            pManager.AddGenericParameter("Open Model Result", "R", "Imported IOM Results", GH_ParamAccess.item);
            pManager.AddTextParameter("Mapping", "M", "Provides final mapping result of section mapping. Copy and paste the output of this to modify input mapping.", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string value = "";
            bool active = false;
            // Active is read first, so when it is false the path input is never read because of
            // the short-circuit below.
            DA.GetData(2, ref active);
            if (active && DA.GetData<string>(0, ref value))
            {
                try
                {
                    // The memory stream is handed to the converter along with the file stream.
                    // Both are disposed once the outputs have been set inside these using blocks.
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        using (var fileStream = new FileStream(value, FileMode.Open, FileAccess.Read))
                        {
                            // The country code is always ECEN here, whatever the spreadsheet
                            // contains.
                            ModelBIM model = new SAF2IOMConverter().Convert(new SafConvertInput(SyneLin.OpenModel.CountryCode.ECEN, fileStream, memoryStream));

                            string MappingInput = "";

                            LibraryConversion library = new LibraryConversion();
                            // When a mapping string arrives, it is deserialised with
                            // Newtonsoft.Json, and malformed JSON throws into the catch below.
                            if (DA.GetData(1, ref MappingInput))
                            {
                                library = Newtonsoft.Json.JsonConvert.DeserializeObject<LibraryConversion>(MappingInput);
                            }

                            var ideaModel = new RhinoModel(model.Model);
                            
                            // The mapping runs on the converted model before it is output, so the
                            // model on output 0 already carries the mapped cross-sections.
                            var mapping = ideaModel.MapNamedCrossSectionsToLibrary(library, false);

                            DA.SetData(0, new GH_IdeaModel(ideaModel));
                            DA.SetData(1, new GH_IdeaModelResult(new RhinoModelResult(model.Results)));
                            // The resulting mapping is serialised back to JSON so it has the same
                            // form as input 1 and can be pasted back in after editing.
                            DA.SetData(2, Newtonsoft.Json.JsonConvert.SerializeObject(mapping));
                        }
                    }


                }
                catch (Exception ex)
                {
                    // Only the exception message is shown; if the exception is thrown before the
                    // outputs are set, none of them are set.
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
        public override Guid ComponentGuid => new Guid("{78d81979-e71f-4bd7-8982-6a87888b34cd}");
    }
}

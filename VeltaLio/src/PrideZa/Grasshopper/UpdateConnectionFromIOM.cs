/*
 * When Active is true and a connection is supplied, writes the open model's chosen connection
 * point and optional results to XML in the system temp folder. It then updates a new
 * IdeaConnection built from the input connection with those files and outputs it. The Save As
 * Suffix and the value of input 4 are forwarded to UpdateConnectionFromIOM, which receives empty
 * paths when the model input has no data. When the model XML landed under the temp folder, it is
 * deleted after the update, as is the results XML when it also landed there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using IdeaParametric.Connection;

namespace PrideZa.Grasshopper
{
    public class UpdateConnectionFromIOM : GH_Component
    {
        /// <summary>
        /// Initializes a new instance of the UpdateConnectionFromIOM class.
        /// </summary>
        public UpdateConnectionFromIOM()
          : base("Update from IOM", "UpdateIDEACon",
              "Update an IDEA Connection from a Connection (IOM)",
              "IDEA StatiCa", " Connection")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.primary;

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "IDEA Connection to Update from IOM Model and Results", GH_ParamAccess.item);
            pManager.AddGenericParameter("Open Model", "M", "Specify the IOM Connection Point, Open Model or filepath to an OpenModel xml saved on Disc that will be used to update an IDEA Connection File", GH_ParamAccess.item);
            pManager.AddGenericParameter("Open Model Result", "R", "[Optional] Specify the IOM Model Result Object or filepath to OpenModelResult xml saved on Disc that will be used to update an IDEA Connection File", GH_ParamAccess.item);
            pManager.AddGenericParameter("Connection Point", "C", "The Connection Point in the Model to Select for Updating. By Default the first Connection in the model will be selected", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Reset Operations", "O", "Reset the operations in the file before performing the Update", GH_ParamAccess.item, false);
            pManager.AddTextParameter("Save As Suffix", "S", "Optional Save As Suffix. If provided it Saves the Previous Project as a new Connection Project. If Empty the project will be Saved over the top of the existing project when the template is applied.", GH_ParamAccess.item,"");
            pManager.AddBooleanParameter("Active", "Active", "Bool for running IDEA Statica Connection", GH_ParamAccess.item, false);

            // Results, Connection Point and Save As Suffix are optional. Connection, Open Model,
            // input 4 and Active are required, though the Boolean inputs have defaults of false.
            pManager[2].Optional = pManager[3].Optional = pManager[5].Optional = true;
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "List of Created IDEA StatiCa Conneciton files from project Joints", GH_ParamAccess.item);
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">The DA object is used to retrieve from inputs and store in outputs.</param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            var runCon = false;
            var deleteTemp = false;
            string omFilepath = "";
            string omResultsFilepath = "";
            // Starts true but is overwritten whenever input 4 yields a value, and that input
            // defaults to false.
            var saveProject = true;

            DA.GetData(6, ref runCon);
            
            GH_IdeaConnection conGH = null;
            IGH_Goo iomModelValue = null;
            IGH_Goo iomModelResultsValue = null;
            // The connection is checked before Active, so nothing is output when the connection is
            // missing or Active is false.
            if (DA.GetData(0, ref conGH))
            {
                if (runCon)
                {
                    // Model 
                    if (DA.GetData(1, ref iomModelValue))
                    {
                        // Intermediate XML files go to the system temp folder, not to a
                        // user-chosen directory.
                        var tmpPath = Path.GetTempPath();

                        GH_IdeaConnectionPoint ghCon = null;
                        DA.GetData(3, ref ghCon);
                        string jointName = string.Empty;
                        if (ghCon != null)
                        {
                            jointName = ghCon.Value.Name;
                        }
                        omFilepath = GooParameterHelpers.GetXmlConnectionModelFilepath(iomModelValue, jointName, tmpPath, this);
                        if (DA.GetData(2, ref iomModelResultsValue))
                        {
                            // The third argument is always false here and, unlike in the create
                            // component, does not depend on any stored state between solves.
                            omResultsFilepath = GooParameterHelpers.GetXmlConnectionModelResultFilepath(iomModelResultsValue, tmpPath, false);
                        }

                        // Checks if the model write location was temporary, and if so delete file once written to .ideaCon
                        if (omFilepath.Contains(tmpPath))
                        {
                            deleteTemp = true;
                        }
                    }
                    // The value read from input 4 becomes the third argument of the update call.
                    DA.GetData(4, ref saveProject);
                    var suffixFilenameIn = "";
                    DA.GetData(5, ref suffixFilenameIn);

                    // A new IdeaConnection is built around the input's value on every active run
                    // before it is updated.
                    var iCon = new IdeaConnection(conGH.Value);
                    // When the model input had no data, both paths are still empty strings at this
                    // point.
                    iCon.UpdateConnectionFromIOM(omFilepath, omResultsFilepath,saveProject,suffixFilenameIn);

                    DA.SetData(0, new GH_IdeaConnection(iCon));

                    // Cleanup runs only after the update call, so the XML files exist while the
                    // update reads them.
                    if (deleteTemp)
                    {
                        if (File.Exists(omFilepath)) File.Delete(omFilepath);
                        // The results file is deleted under the same flag, and only when it was
                        // also written to the temp folder.
                        if (omResultsFilepath.Contains(Path.GetTempPath()) && File.Exists(omResultsFilepath)) File.Delete(omResultsFilepath);
                    }
                }
            }
        }

        /// <summary>
        /// Provides an Icon for the component.
        /// </summary>
        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.document_iom_sync;

        /// <summary>
		/// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{07c0cf94-24cc-4de4-8f54-f9b6d2cd11b5}");
    }
}

/*
 * When Active is true, writes the chosen connection point of an open model, and optionally its
 * results, to XML files through GooParameterHelpers. It then builds an IdeaConnection whose
 * .ideaCon file goes in the output directory under the model file's name. The output directory is
 * the Directory input, or failing that the folder of the saved Grasshopper file. The
 * resultsAlreadySaved field links solves: it is reset to false after every solution, set back to
 * true once a result path has been obtained, and passed to the result helper each time.
 */
using System;
using System.IO;
using Grasshopper.Kernel;
using System.Linq;
using Grasshopper.Kernel.Types;
using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino;
using IdeaParametric.Connection;

namespace PrideZa.Grasshopper
{
    public class CreateConnectionFromIOM : GH_Component
    {
        /// <summary>
        /// Starts true, so the component's first solution passes true to the result helper. After
        /// that AfterSolveInstance sets it false, so in each later solution only the first
        /// iteration that reads results passes false.
        /// </summary>
        bool resultsAlreadySaved = true;
        public CreateConnectionFromIOM()
          : base("Create Connection from IOM", "CreateIDEACon",
              "Create IDEA Connection file from Connection (IOM)",
              "IDEA StatiCa", " Connection")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.primary;

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model", "M", "Specify the Open Model or Connection Point or FilePath to an OpenModel saved on Disc that will be used to create as an IDEA Connection File", GH_ParamAccess.item);
            pManager.AddGenericParameter("Open Model Result", "R", "Specify the IOM Model Result filepath that will be created as an IDEA Connection File", GH_ParamAccess.item);
            pManager.AddGenericParameter("Connection Point", "C", "The Connection Point to create from the Model. By Default the first Connection will be Created", GH_ParamAccess.item);
            pManager.AddTextParameter("Output Directory", "D", "Folder to place IDEA Statica Connection output files. By default GH file folder is selected if Connection is Saved", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Active", "Active", "Bool for running IDEA Statica Connection", GH_ParamAccess.item, false);
            pManager[1].Optional = pManager[2].Optional = pManager[3].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Created IDEA StatiCa Conneciton file", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            var runCon = false;
            var spath = string.Empty;
            var filepathCon = string.Empty;

            IGH_Goo iomModelValue = null;
            IGH_Goo iomModelResultsValue = null;

            DA.GetData(4, ref runCon);
            // Active defaults to false, so by default nothing is written and the Connection output
            // stays unset.
            if (runCon)
            {
                // Directory is optional. When it is missing the Grasshopper file's folder is used,
                // and when that also fails the error is added and nothing is written.
                if (!DA.GetData(3, ref spath))
                {
                    if (!Tools.GetGhFileDirectory(this, ref spath))
                    {
                        this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "No directory provided. Provide Directory string or save grasshopper file to enable default.");
                        return;
                    }
                }

                if (DA.GetData(0, ref iomModelValue))
                {
                    GH_IdeaConnectionPoint ghCon = null;
                    DA.GetData(2, ref ghCon);
                    string jointName = string.Empty;
                    // Without a connection point the joint name stays empty, and that empty name
                    // is what the helper receives.
                    if (ghCon != null)
                    {
                        jointName = ghCon.Value.Name;
                    }
                    var omFilepath = GooParameterHelpers.GetXmlConnectionModelFilepath(iomModelValue, jointName, spath, this);
                    if (DA.GetData(1, ref iomModelResultsValue))
                    {
                        filepathCon = GooParameterHelpers.GetXmlConnectionModelResultFilepath(iomModelResultsValue, spath, resultsAlreadySaved);
                        resultsAlreadySaved = true;
                    }

                    // An empty model path produces no output, leaving the Connection output unset.
                    if (!string.IsNullOrEmpty(omFilepath))
                    {
                        // Only the file name of the model XML is kept and moved into spath. For
                        // example, omFilepath C:\tmp\J1.xml with spath D:\out gives
                        // D:\out\J1.ideaCon one line later.
                        var filepath = Path.Combine(spath, Path.GetFileName(omFilepath));
                        var filepathOsFile = Path.ChangeExtension(filepath, ".ideaCon");
                        // filepathCon is still an empty string here when no result input was
                        // given.
                        IdeaConnection iCon = new IdeaConnection(omFilepath, filepathCon, filepathOsFile);
                        
                        DA.SetData(0, new GH_IdeaConnection(iCon));
                    }
                }
            }
        }

        protected override void AfterSolveInstance()
        {
            // Grasshopper runs this once after all iterations of a solution, so the next solution
            // starts with false.
            resultsAlreadySaved = false;
        }

        /// <summary>
        /// Provides an Icon for the component.
        /// </summary>
        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.connection_add;

        /// <summary>
		/// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{3269b3f5-4e6a-4fb6-bede-f77a1357bec8}");
    }
}

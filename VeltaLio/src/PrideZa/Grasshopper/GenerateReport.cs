/*
 * Writes a connection report to disk when the Active input is true and outputs the resulting path.
 * SolveInstance reads the inputs by index and picks an output folder from the Directory input or,
 * failing that, from the saved Grasshopper file's folder. It passes the connection, the report
 * type cast to ConnReportTypeEnum, the folder and the optional name to the connection's
 * GenerateReport method, and that method's returned string becomes the output.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using IdeaParametric.Connection;
using System;

namespace PrideZa.Grasshopper
{
    public class GenerateReport : GH_Component
    {
        public GenerateReport()
          : base("Generate Connection Report", "ConReport",
              "Generate the Connection Report file",
              "IDEA StatiCa", " Connection")
        {
        }
        /// <summary>
        /// The flags combine: quinary places the component in the fifth toolbar group, and obscure
        /// hides it from the main panel.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.quinary | GH_Exposure.obscure;
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection to generate report for.", GH_ParamAccess.item);
            string[] Names;
            int[] Values;
            // Tools.ListEnums supplies the description text and fills Names and Values, which the
            // next line turns into named choices on this input; the default 0 is later cast
            // straight to ConnReportTypeEnum.
            pManager.AddIntegerParameter("Report Type", "R", Tools.ListEnums(typeof(ConnReportTypeEnum), out Names, out Values), GH_ParamAccess.item, 0);
            pManager[1].AddNamedValuesFromEnum(Names, Values);
            pManager.AddGenericParameter("Settings", "S", "NOT IMPLEMENTED. Output Report Settings", GH_ParamAccess.item);
            pManager.AddTextParameter("Output Directory", "D", "Folder to place the report output files. By default GH file folder is selected if Connection is Saved", GH_ParamAccess.item);
            pManager.AddTextParameter("Report Name", "N", "Optional input to allow overriding of the report filename. By default it uses the Connection Name", GH_ParamAccess.item, "");
            pManager.AddBooleanParameter("Active", "Active", "Bool for running the report generation", GH_ParamAccess.item, false);
            // Only Directory and Settings are optional; Report Name and Active carry defaults of
            // an empty string and false instead.
            pManager[3].Optional = true;
            pManager[2].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Report Path", "P", "Path to the report file or folder", GH_ParamAccess.item);
        }

        
        protected override void SolveInstance(IGH_DataAccess DA)
        {   
            
            bool Active = false;
            // Input indexes follow registration order, so 5 is Active. While it is false, no other
            // input is read and no output is set.
            DA.GetData(5, ref Active);
            string outputdir = "";
            if (Active)
            {
                string tempdirectory = "";
                // The Directory input takes priority. Only when it is absent is the saved file's
                // folder tried, and a warning is raised if that also fails.
                if (!DA.GetData(3, ref tempdirectory))
                {
                    if (!Tools.GetGhFileDirectory(this, ref tempdirectory))
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "No directory provided. Provide Directory string or save grasshopper file to enable default.");
                    }
                }
                GH_IdeaConnection con = null;
                if (DA.GetData(0, ref con))
                {
                    int tempReportType = 0;
                    string tempReportName = "";
                    
                    DA.GetData(1, ref tempReportType);
                    DA.GetData(4, ref tempReportName);
                    outputdir = con.Value.GenerateReport((ConnReportTypeEnum)tempReportType, tempdirectory, tempReportName);
                }
                // When no connection arrives, outputdir is still empty, and that empty string is
                // what gets output.
                DA.SetData(0, outputdir);
            }
        }
        protected override void AfterSolveInstance()
        {
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return VeltaLio.Properties.Resources.generate; }
        }
        public override Guid ComponentGuid => new Guid("{b19cfb44-bbf8-4c64-8d87-6f1e3cdd4411}");
    }
}

/*
 * Registers the Grasshopper component that calculates the connection project currently open in the
 * Connection API; the calculation itself runs in CalculateProjectWorker, which is set as this
 * component's worker. The component only declares its pins: a project, an optional list of
 * connections and an analysis type picked from ConAnalysisTypeEnum as an integer. Outputs are the
 * project and connections, an overall pass flag and a tree of summary results.
 */
using Grasshopper.Kernel;
using PrideZa.Api.Connection.Model;
using PrideZa.Grasshopper;
using VeltaLio.Components.ApiCommon;
using VeltaLio.Properties;
using System;
using System.Linq;

namespace VeltaLio.Components.Connection.CalculationsAndResults
{
    public class CalculateProject : AsyncComponent
    {
        /// <summary>
        /// Enum.GetNames and Enum.GetValues both list members in ascending value order, so position
        /// i of this array and of ANALYSIS_TYPES_INDEXES describe the same enum member.
        /// </summary>
        private static readonly string[] ANALYSIS_TYPES = Enum.GetNames(typeof(ConAnalysisTypeEnum));
        private static readonly int[] ANALYSIS_TYPES_INDEXES = Enum.GetValues(typeof(ConAnalysisTypeEnum)).Cast<int>().ToArray();

        public CalculateProject()
            : base("Calculate Project", "Cal", "Calculate IDEA Connection that is open in Conn API", Constants.IdeaStatiCaResourceLocation, Constants.ConnectionResourceLocation)
        {
            BaseWorker = new CalculateProjectWorker(this);
        }

        public override GH_Exposure Exposure => GH_Exposure.secondary;
        protected override System.Drawing.Bitmap Icon => Resources.calculate;
        public override Guid ComponentGuid => new Guid("5910581E-1A16-472A-8C71-E952AB1D23F6");

        protected override void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
            // Add input parameters here
            pManager.AddGenericParameter("Project", "P", "Open connection project", GH_ParamAccess.item);
            pManager.AddGenericParameter("Connections", "C", "Connections from the project", GH_ParamAccess.list);
            // The integer is the enum value, not a list position, so the pin uses the value pairs
            // built here and defaults to the value 0.
            pManager.AddIntegerParameter("Analysis Type", "A", Tools.CreateEnumString("Analysis Type", ANALYSIS_TYPES, ANALYSIS_TYPES_INDEXES), GH_ParamAccess.item, 0);
            // Index 2 is the Analysis Type pin because inputs are numbered in the order they are
            // added here; inserting or reordering inputs above it changes which pin gets the named
            // values.
            pManager[2].AddNamedValuesFromEnum(ANALYSIS_TYPES, ANALYSIS_TYPES_INDEXES);
            // Set Connections as an optional parameter
            pManager[1].Optional = true;
        }

        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            // Add return parameters here
            pManager.AddGenericParameter("Project", "P", "Open connection project ", GH_ParamAccess.item);
            pManager.AddGenericParameter("Connections", "C", "Connections from the project", GH_ParamAccess.list);
            pManager.AddBooleanParameter("Pass", "P", "Overall check whether ALL connection checks pass or not", GH_ParamAccess.item);
            pManager.AddGenericParameter("Summary Results", "S", "List of Summary Results that describes the detailed results of the calculation", GH_ParamAccess.tree);
        }
    }
}

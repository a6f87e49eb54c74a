/*
 * Calculates a connection after applying modifications, then reports the calculated connection, an
 * overall pass flag and per-check summary results. Nothing is read or output unless the Active
 * input (index 4) is true, so the calculation runs only on request. SolveInstance builds a new
 * IdeaConnection from the input's value and converts the modification goo through
 * Tools.ModifcationsFromGoo. It hands the modifications, the buckling flag and the save suffix to
 * CalculateConnection in one call. The pass flag is true only when every summary result has
 * CheckStatus true.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using IdeaParametric.Connection;
using IdeaParametric.Modifications;
using System;
using System.Collections.Generic;

namespace PrideZa.Grasshopper
{
    public class CalculateConnection : GH_Component
    {
        public CalculateConnection() : base("Calculate Connection", "Calculate IDEA Connection", "Calculate IDEA Connection. This is a connection file that has been saved and referenced", "IDEA StatiCa", " Connection")
        {
        }
        public override GH_Exposure Exposure => GH_Exposure.secondary;
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connections which have been created on disk and referenced", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Inc Buckling", "B", "Calculate with buckling checks", GH_ParamAccess.item, false);
            pManager.AddGenericParameter("Modifications", "M", "List of Modifications to apply to the conneciton file prior to Calculation", GH_ParamAccess.list);
            pManager.AddTextParameter("Save As Suffix", "S", "Optional Save As Suffix. If provided it Saves the Previous Project as a new Connection Project. If Empty the project will be Saved over the top of the existing project when the template is applied.", GH_ParamAccess.item,"");
            pManager.AddBooleanParameter("Active", "R", "Run the connection calculation", GH_ParamAccess.item, false);
            // Buckling, modifications and suffix may be left unconnected. Buckling then falls back
            // to false, the suffix to an empty string, and the modification list stays empty.
            pManager[1].Optional = pManager[2].Optional = pManager[3].Optional = true;
        }
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Calculated Connections with Modification Applied", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Pass", "P", "Overall check whether ALL connection checks pass or not", GH_ParamAccess.item);
            pManager.AddGenericParameter("Summary Results", "S", "List of Summary Results", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {      
            bool active = false;
            bool incBuck = false;

            // Active defaults to false, so an unconnected or false toggle leaves every output
            // unset.
            DA.GetData(4, ref active);

            if (active)
            {
                GH_IdeaConnection gHIdeaConnection = null;
                DA.GetData(0, ref gHIdeaConnection);
                IdeaConnection connection = new IdeaConnection(gHIdeaConnection.Value);

                DA.GetData(1, ref incBuck);

                List<IGH_Goo> gHGoos = new List<IGH_Goo>();
                DA.GetDataList(2, gHGoos);
                // The component instance is passed to the helper together with the goo list.
                List<IdeaModification> modifications = Tools.ModifcationsFromGoo(gHGoos,this);

                // This stays empty when input 3 gives nothing; per the input description, an empty
                // suffix saves over the existing project.
                string suffix = "";
                DA.GetData(3, ref suffix);

                // apply modifications and calculates
                connection.CalculateConnection(modifications,incBuck,suffix);

                // Output 0 is set before results are checked, so it still holds the calculated
                // connection when the error below ends the solve.
                DA.SetData(0, new GH_IdeaConnection(connection));

                // When results are missing, an error is raised and outputs 1 and 2 are left unset.
                if(connection.Results==null) 
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Connection results not avaliable");
                    return;
                }

                IdeaConnectionResult connectionResult = connection.Results;

                // The flag starts true, so an empty summary list gives Pass = true. For example,
                // statuses true, false, true turn it false at the second result, and it stays
                // false.
                bool connResult = true;

                // Each summary result is wrapped so it can be output and its status read through
                // Value.
                List<GH_IdeaItemResult> gHIdeaItemResult = connectionResult.GetSummaryResults(null).ConvertAll(x => new GH_IdeaItemResult(x));

                foreach(var r in gHIdeaItemResult)
                {
                    if(!r.Value.CheckStatus)
                    {
                        connResult = false;
                    }
                }

                DA.SetData(1, connResult);
                // The list goes out in the same order GetSummaryResults returned it.
                DA.SetDataList(2, gHIdeaItemResult);
            }

        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.calculate;

        public override Guid ComponentGuid => new Guid("A1DDF470-C7FE-4AB7-8875-8C84E707AF11");
    }
}

/*
 * Runs a connection calculation on the API for a project and publishes the overall pass flag and
 * per-connection check summaries. GetData fills the fields, ExecuteApiCall uses them to build and
 * send the request, and SetData outputs the results. The calculation covers either the listed
 * connections or, when none are given, every connection in the project.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using PrideZa.Api.Connection.Model;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VeltaLio.Components.Connection.CalculationsAndResults
{
    public class CalculateProjectWorker : ApiCallWorker<PrideZa.ConnectionApi.IConnectionApiClient>
    {
        /// <summary>
        /// Read in GetData; its ProjectId addresses the call, and the project is passed unchanged
        /// to output 0.
        /// </summary>
        private GH_ConProject project;

        // what to calculate
        private List<GH_ConConnection> connections = new List<GH_ConConnection>();

        private List<List<GH_CheckResSummary>> resultsSummary = new List<List<GH_CheckResSummary>>();

        private bool pass;
        private ConAnalysisTypeEnum analysisType = 0;

        public CalculateProjectWorker(GH_Component component) : base(component)
        {
        }

        public override BaseWorker Duplicate()
        {
            return new CalculateProjectWorker(Parent);
        }

        public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
        {
            // connection model
            DA.GetData(0, ref project);
            // An empty list means every project connection is calculated.
            DA.GetDataList(1, connections);

            int t = 0;
            DA.GetData(2, ref t);
            // The integer is cast without a range check and stays 0 when the input gives no value.
            analysisType = (ConAnalysisTypeEnum)t;
        }

        public override async System.Threading.Tasks.Task ExecuteApiCall(PrideZa.ConnectionApi.IConnectionApiClient client)
        {
            var conCalculationParameter = new ConCalculationParameter()
            {
                AnalysisType = analysisType
            };
            if (connections.Count == 0)
            {
                conCalculationParameter.ConnectionIds = project.Connections.Select(c => c.Id).ToList();
            }
            else
            {
                // Null entries are dropped and repeated ids are sent once, so [A, null, A] sends
                // only A's Id.
                conCalculationParameter.ConnectionIds = connections.Where(x => x != null).Select(c => c.Id).Distinct().ToList();
            }

            var response = await client.Calculation.CalculateAsync(project.ProjectId,conCalculationParameter);

            if (response != null)
            {
                // All returns true on an empty sequence, so a response without summaries gives
                // pass true. A null response leaves pass and the summaries unchanged.
                pass = response.Select(x => x.ResultSummary).SelectMany(x => x).All(x => x.CheckStatus);
                resultsSummary = response.Select(x => x.ResultSummary.ConvertAll(y => new GH_CheckResSummary(y))).ToList();
            }
        }

        public override void SetData(IGH_DataAccess DA)
        {
            DA.SetData(0, project);
            DA.SetDataList(1, connections);
            DA.SetData(2, pass);

            GH_Structure<GH_CheckResSummary> result = new GH_Structure<GH_CheckResSummary>();
            for (int i = 0; i < resultsSummary.Count; i++)
            {
                // Branch {i} holds the summaries of the i-th response entry, in response order.
                GH_Path path = new GH_Path(i);
                result.AppendRange(resultsSummary[i], path);
            }
            DA.SetDataTree(3, result);
        }
    }
}

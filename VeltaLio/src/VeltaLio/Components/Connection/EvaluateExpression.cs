/*
 * Defines a Grasshopper component that sends a text expression to the connection API and returns
 * the evaluated value, passing the input connection through unchanged. The component declares its
 * inputs, outputs and identity and hands the work to an EvaluateExpressionWorker. The worker
 * copies the inputs into its fields in GetData, makes one remote call in ExecuteApiCall, and
 * writes the connection and the result text in SetData. ExecuteApiCall therefore relies on GetData
 * having filled the connection first.
 */
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo.ConnectionModels;
using VeltaLio.Properties;
using Grasshopper.Kernel;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Grasshopper.Instances;
using VeltaLio.GHGoo;

namespace VeltaLio.Components.Connection
{
    public class EvaluateExpression : AsyncComponent
    {
        public EvaluateExpression()
          : base("Evaluate Expression", "E", "Evaluate an expression in a Connection",
                "IDEA StatiCa", " Connection")
        {
            // The worker gets this component as its parent, and Duplicate reuses that parent when
            // it makes fresh workers.
            BaseWorker = new EvaluateExpressionWorker(this);
        }
        public override GH_Exposure Exposure => GH_Exposure.quinary;
        protected override System.Drawing.Bitmap Icon => Resources.braces_evaluate;

        /// <summary>
        /// Grasshopper identifies saved instances of the component by this value, so it has to stay
        /// the same.
        /// </summary>
        public override Guid ComponentGuid => new Guid("6f648364-bc5b-48b5-b6ce-eabbb2da0f7a");

        protected override void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection from which we want to evaluate expression", GH_ParamAccess.item);
            pManager.AddTextParameter("Expression", "E", "Expression to evaluate", GH_ParamAccess.item);
        }

        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection from which we evaluated expression", GH_ParamAccess.item);
            pManager.AddGenericParameter("Output Value", "P", "Value of the evaluated expresion string", GH_ParamAccess.item);
        }
    }

    public class EvaluateExpressionWorker : ApiCallWorker<IConnectionApiClient>
    {
        GH_ConConnection connection = null;
        string expression = "";
        /// <summary>
        /// Stays empty until an evaluation completes, so SetData writes an empty string if
        /// ExecuteApiCall has not finished.
        /// </summary>
        string expressionResponse = "";

        public EvaluateExpressionWorker(GH_Component component) : base(component)
        {
        }

        public override BaseWorker Duplicate() => new EvaluateExpressionWorker(Parent);

        public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref connection);
            DA.GetData(1, ref expression);
        }

        public override void SetData(IGH_DataAccess DA)
        {
            DA.SetData(0, connection);
            DA.SetData(1, expressionResponse);
        }

        public override async Task ExecuteApiCall(IConnectionApiClient client)
        {
            // The result comes back as text and is written out without parsing.
            expressionResponse = await client.Parameter.EvaluateExpressionAsync(connection.ConProjectId, connection.Id, expression);
        }
    }
}

/*
 * Defines the Grasshopper component that asks for the estimated production cost of one connection
 * and hands the request to GetProductionCostWorker. It takes a single connection and returns it
 * unchanged beside the cost, so it can be chained with other connection components.
 */
using Grasshopper.Kernel;
using VeltaLio.Components.ApiCommon;
using VeltaLio.Properties;
using System;
using System.Drawing;

namespace VeltaLio.Components.Connection
{
  public class GetProductionCost : AsyncComponent
  {
    /// <summary>
    /// Initializes a new instance of the GetProductionCost class.
    /// </summary>
    public GetProductionCost()
      : base("Get Production Cost", "PC", "Get Production Cost of specified connection from the open project",
          "IDEA StatiCa",
          " Connection")
    {
      // The worker reads input 0 and writes outputs 0 and 1, so the order of the parameters
      // registered below must stay as it is.
      BaseWorker = new GetProductionCostWorker(this);
    }

    public override GH_Exposure Exposure => GH_Exposure.senary;

    protected override Bitmap Icon => Resources.money_get;

    /// <summary>Gets the unique ID for this component. Do not change this ID after release.</summary>
    public override Guid ComponentGuid => new Guid("D70EC080-906E-4EE8-8261-993CAE99BFA8");

    protected override void RegisteAdditionalInputParams(GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddGenericParameter
        (
          "Connection", "C",
          "Connection from the open project",
          GH_ParamAccess.item
        );
    }

    protected override void RegisterAdditionalOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.AddGenericParameter("Connection", "C", "Connection from the open project", GH_ParamAccess.item);
      // Item access gives one number per connection, taken from the total estimated cost.
      pManager.AddNumberParameter("Production Cost", "PC", "Production Cost of the specified connection", GH_ParamAccess.item);
    }
  }
}

/*
 * Defines the Grasshopper component that writes edited load effects back into a connection and
 * hands the requests to UpdateLoadEffectsWorker. It takes one connection and a list of load
 * effects. It outputs the connection unchanged together with the load effects the service returns.
 */
using Grasshopper.Kernel;
using VeltaLio.Components.ApiCommon;
using VeltaLio.Properties;
using System;
using System.Drawing;

namespace VeltaLio.Components.Connection
{
  public class UpdateLoadEffects : AsyncComponent
  {
    /// <summary>
    /// Initializes a new instance of the UpdateLoadEffects class.
    /// </summary>
    public UpdateLoadEffects()
      : base("Update Load Effects", "ULE", "Update Load Effects in a Connection",
          "IDEA StatiCa",
          " Connection")
    {
      BaseWorker = new UpdateLoadEffectsWorker(this);
    }

    /// <summary>
    /// Tertiary exposure puts it in the same ribbon group level as Get Load Effects.
    /// </summary>
    public override GH_Exposure Exposure => GH_Exposure.tertiary;

    protected override Bitmap Icon => Resources.load_update;

    /// <summary>Gets the unique ID for this component. Do not change this ID after release.</summary>
    public override Guid ComponentGuid => new Guid("991B3765-A9FD-43FA-8842-08181F9A4D01");

    protected override void RegisteAdditionalInputParams(GH_Component.GH_InputParamManager pManager)
    {
      // Neither input is optional; the worker uses this connection's project id and id for every
      // load effect update.
      pManager.AddGenericParameter("Connection", "C", "Connection", GH_ParamAccess.item);
      pManager.AddGenericParameter("Load Effects", "LE", "Load Effects to update", GH_ParamAccess.list);
    }

    protected override void RegisterAdditionalOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.AddGenericParameter("Connection", "C", "Connection", GH_ParamAccess.item);
      pManager.AddGenericParameter("Load Effects", "LE", "Updated Load Effects", GH_ParamAccess.list);
    }
  }
}

using Grasshopper.Kernel;
using VeltaLio.Components.ApiCommon;
using VeltaLio.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VeltaLio.Components.Connection
{
  public class GetLoadEffects : AsyncComponent
  {
    /// <summary>
    /// Public constructor without any arguments.
    /// Category represents the Tab in which the component will appear, Subcategory the panel.
    /// If you use non-existing tab or panel names, new tabs/panels will automatically be created.
    /// </summary>
    public GetLoadEffects()
      : base("Get Load Effects", "LE", "Get Load Effects from the open project",
          "IDEA StatiCa",
          " Connection")
    {
      BaseWorker = new GetLoadEffectsWorker(this);
    }

    public override GH_Exposure Exposure => GH_Exposure.tertiary;

    protected override Bitmap Icon => Resources.load_get;

    /// <summary>Gets the unique ID for this component. Do not change this ID after release.</summary>
    public override Guid ComponentGuid => new Guid("AFCCF379-46EB-4C26-A5D8-36034B820FEC");

    protected override void RegisteAdditionalInputParams(GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddGenericParameter("Connection", "C", "Connection from the open project", GH_ParamAccess.item);
      pManager.AddIntegerParameter("Ids", "I", "List of ids to filter load effects on output", GH_ParamAccess.list);
      pManager[1].Optional = true;
    }

    protected override void RegisterAdditionalOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.AddGenericParameter("Connection", "C", "Connection from the open project", GH_ParamAccess.item);
      pManager.AddGenericParameter("Load Effects", "LE", "Load Effects from the project", GH_ParamAccess.list);
    }
  }
}

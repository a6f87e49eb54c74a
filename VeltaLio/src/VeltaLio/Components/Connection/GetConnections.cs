using Grasshopper.Kernel;
using VeltaLio.Components.ApiCommon;
using VeltaLio.Properties;
using System;
using System.Drawing;

namespace VeltaLio.Components.Connection
{
  public class GetConnections : AsyncComponent
  {
    /// <summary>
    /// Public constructor without any arguments.
    /// Category represents the Tab in which the component will appear, Subcategory the panel.
    /// If you use non-existing tab or panel names, new tabs/panels will automatically be created.
    /// </summary>
    public GetConnections()
      : base("Get Connections", "C", "Get Connections from the open project",
          "IDEA StatiCa",
          " Connection")
    {
      BaseWorker = new GetConnectionsWorker(this);
    }

    public override GH_Exposure Exposure => GH_Exposure.primary;

    protected override Bitmap Icon => Resources.connection_geometry_get;

    /// <summary>Gets the unique ID for this component. Do not change this ID after release.</summary>
    public override Guid ComponentGuid => new Guid("100720E0-9720-4753-870B-97AAAD0B55A7");

    protected override void RegisteAdditionalInputParams(GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddGenericParameter("Project", "P", "Open project", GH_ParamAccess.item);
      pManager.AddIntegerParameter("Ids", "I", "List of ids to filter connections on output", GH_ParamAccess.list);
      pManager[1].Optional = true;
    }

    protected override void RegisterAdditionalOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.AddGenericParameter("Project", "P", "Open project", GH_ParamAccess.item);
      pManager.AddGenericParameter("Connections", "C", "Connections from the project", GH_ParamAccess.list);

    }
  }
}

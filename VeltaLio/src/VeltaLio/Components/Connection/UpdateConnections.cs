/*
 * Defines the Grasshopper component that sends edited connections back to an open project, with
 * UpdateConnectionsWorker making the requests. It takes the project and a list of connections. It
 * returns the project together with the connections as the service reports them after the update.
 */
using Grasshopper.Kernel;
using VeltaLio.Components.ApiCommon;
using VeltaLio.Properties;
using System;
using System.Drawing;

namespace VeltaLio.Components.Connection
{
  public class UpdateConnections : AsyncComponent
  {
    /// <summary>
    /// Initializes a new instance of the UpdateConnections class.
    /// </summary>
    public UpdateConnections()
      : base("Update Connections", "MC", "Update Connections in Project",
          "IDEA StatiCa",
          " Connection")
    {
      BaseWorker = new UpdateConnectionsWorker(this);
    }

    public override GH_Exposure Exposure => GH_Exposure.primary;

    protected override Bitmap Icon => Resources.connection_geometry_update;

    /// <summary>Gets the unique ID for this component. Do not change this ID after release.</summary>
    public override Guid ComponentGuid => new Guid("AF397096-D5CF-4BDE-80C4-B341CF1DC3EF");
    protected override void RegisteAdditionalInputParams(GH_Component.GH_InputParamManager pManager)
    {
      // Despite the Project Id name, the worker reads this input as a project wrapper and uses its
      // ProjectId.
      pManager.AddGenericParameter("Project Id", "P", "Open project", GH_ParamAccess.item);
      // This input uses list access and is not optional; the worker issues one update for each
      // item.
      pManager.AddGenericParameter("Connections", "C", "Connections to be updated", GH_ParamAccess.list);
    }

    protected override void RegisterAdditionalOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.AddGenericParameter("Project Id", "P", "Open Project", GH_ParamAccess.item);
      pManager.AddGenericParameter("Connections", "AC", "Updated Connections", GH_ParamAccess.list);
    }
  }
}

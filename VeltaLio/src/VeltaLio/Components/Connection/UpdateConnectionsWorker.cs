/*
 * Sends each input connection to the connection API as an update and collects the returned
 * connections, each wrapped with the input project, for output. GetData reads the project and the
 * connections, ExecuteApiCall performs the updates, and SetData publishes them.
 */
using Grasshopper.Kernel;
using PrideZa.Api.Connection.Model;
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VeltaLio.Components.Connection
{
  public class UpdateConnectionsWorker : ApiCallWorker<IConnectionApiClient>
  {
    GH_ConProject project = null;
    List<GH_ConConnection> connections = new List<GH_ConConnection>();
    List<GH_ConConnection> outputConnections = new List<GH_ConConnection>();
    public UpdateConnectionsWorker(GH_Component component) : base(component)
    {
    }

    public override BaseWorker Duplicate()
    {
      return new UpdateConnectionsWorker(Parent);
    }

    public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
    {
      DA.GetData(0, ref project);
      DA.GetDataList(1, connections);
    }

    public override void SetData(IGH_DataAccess DA)
    {
      DA.SetData(0, project);
      DA.SetDataList(1, outputConnections);
    }

    public override async Task ExecuteApiCall(IConnectionApiClient client)
    {
      // Requests are awaited one at a time, so the output order follows the input order; an empty
      // list makes no calls and outputs an empty list.
      foreach(var con in connections)
      {
        ConConnection conresponse = await client.Connection.UpdateConnectionAsync(project.ProjectId, con.Id, con.Value);
        outputConnections.Add(new GH_ConConnection(conresponse, project));
      }
    }
  }
}

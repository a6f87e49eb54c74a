/*
 * Fetches the connections of an open project through the connection API and can narrow them to the
 * requested ids. GetData reads the project and the id list into fields. ExecuteApiCall fills the
 * connections from the service. SetData wraps each connection together with the input project, so
 * it relies on ExecuteApiCall having run first.
 */
using Grasshopper.Kernel;
using PrideZa.Api.Connection.Model;
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VeltaLio.Components.Connection
{
  public class GetConnectionsWorker : ApiCallWorker<IConnectionApiClient>
  {
    private GH_ConProject project;
    private List<ConConnection> connections;
    /// <summary>
    /// Starts empty; an empty list means ExecuteApiCall applies no filter.
    /// </summary>
    private List<int> connectionIds = new List<int> ();
    public GetConnectionsWorker(GH_Component component) : base(component)
    {
    }

    public override BaseWorker Duplicate()
    {
      return new GetConnectionsWorker(Parent);
    }

    public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
    {
      DA.GetData(0, ref project);
      DA.GetDataList(1, connectionIds);
    }

    public override void SetData(IGH_DataAccess DA)
    {
      DA.SetData(0, project);
      DA.SetDataList(1, connections.ConvertAll(conn => new GH_ConConnection(conn, project)));

    }

    public override async Task ExecuteApiCall(IConnectionApiClient client)
    {
      connections = await client.Connection.GetConnectionsAsync(project.ProjectId, 0);
      // Example: ids [2, 5] against connections with ids 1, 2 and 3 keep only connection 2, and an
      // id that matches nothing is dropped silently.
      if (connectionIds.Count > 0)
      {
        connections = connections.FindAll(c => connectionIds.Contains(c.Id));
      }
    }
  }
}

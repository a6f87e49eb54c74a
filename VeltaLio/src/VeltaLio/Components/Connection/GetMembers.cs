/*
 * Defines a Grasshopper component that fetches the members of a connection through the connection
 * API, optionally narrowed to a set of member ids. GetMembersWorker reads the connection and the
 * id list in GetData, then downloads and filters the members in ExecuteApiCall. In SetData it
 * returns the connection unchanged, along with the members wrapped as GH_ConMember goo.
 */
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo.ConnectionModels;
using VeltaLio.Properties;
using Grasshopper.Kernel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Grasshopper.Instances;
using VeltaLio.GHGoo;

namespace VeltaLio.Components.Connection
{
    public class GetMembers : AsyncComponent
    {

        public GetMembers()
          : base("Get Members", "M", "Get Members of specified Connection from the open project",
                "IDEA StatiCa", " Connection")
        {
            BaseWorker = new GetMembersWorker(this);
        }
        public override GH_Exposure Exposure => GH_Exposure.tertiary;
        protected override System.Drawing.Bitmap Icon => Resources.member_get;

        public override Guid ComponentGuid => new Guid("F730E6CC-C88F-43B1-A0B5-7E21618DB7BE");

        protected override void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection from the open project", GH_ParamAccess.item);
            pManager.AddIntegerParameter("Ids", "I", "List of ids to filter members on output", GH_ParamAccess.list);
            // Marking the id list optional lets the component run with no ids, which the worker
            // treats as a request for every member.
            pManager[1].Optional = true;
        }

        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection", GH_ParamAccess.item);
            pManager.AddGenericParameter("Members", "M", "Members from the Connection", GH_ParamAccess.list);
        }
    }

    public class GetMembersWorker : ApiCallWorker<IConnectionApiClient>
    {
        GH_ConConnection connection = null;
        List<int> memberIds = new List<int>();
        /// <summary>
        /// Holds the raw API models; wrapping them as GH_ConMember happens later, in SetData.
        /// </summary>
        List<PrideZa.Api.Connection.Model.ConMember> members = new List<PrideZa.Api.Connection.Model.ConMember>();

        public GetMembersWorker(GH_Component component) : base(component)
        {
        }

        public override BaseWorker Duplicate() => new GetMembersWorker(Parent);

        public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref connection);
            DA.GetDataList(1, memberIds);
        }

        public override void SetData(IGH_DataAccess DA)
        {
            DA.SetData(0, connection);
            DA.SetDataList(1, members.ConvertAll(x => new GH_ConMember(x)));
        }

        public override async Task ExecuteApiCall(IConnectionApiClient client)
        {
            var conMembers = await client.Member.GetMembersAsync(connection.ConProjectId, connection.Id);
            // An empty id list means no filter. For example, with ids [2, 5] and members 1, 2 and
            // 3 returned, only member 2 is kept; id 5 is ignored because no member matches it.
            if (memberIds.Count > 0)
            {
                // FindAll keeps the API's member order rather than the order of the ids, and a
                // repeated id does not repeat a member.
                members = conMembers.FindAll(m => memberIds.Contains(m.Id));
            }
            else
            {
                members = conMembers;
            }
        }
    }
}

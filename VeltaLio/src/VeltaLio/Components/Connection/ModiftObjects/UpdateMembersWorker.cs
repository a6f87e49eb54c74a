/*
 * Worker that updates each input member on a connection through the member API and collects what
 * the server returns for each one. GetData fills the connection and the member list,
 * ExecuteApiCall sends the members one by one, and SetData wraps the returned members in goo
 * objects for output.
 */
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VeltaLio.GHGoo;
using Grasshopper.Kernel;
using VeltaLio.GHGoo.ConnectionModels;
using PrideZa.Api.Connection.Model;

namespace VeltaLio.Components.Connection.ModiftObjects
{
    public class UpdateMembersWorker : ApiCallWorker<IConnectionApiClient>
    {
        
        GH_ConConnection connection = null;
        List<GH_ConMember> members = new List<GH_ConMember>();

        List<ConMember> outputMembers = new();

        public UpdateMembersWorker(Grasshopper.Kernel.GH_Component component) : base(component)
        {

        }

        public override BaseWorker Duplicate()
        {
            return new UpdateMembersWorker(Parent);
        }

        public override void GetData(Grasshopper.Kernel.IGH_DataAccess DA, Grasshopper.Kernel.GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref connection);
            DA.GetDataList(1, members);
        }

        public override void SetData(Grasshopper.Kernel.IGH_DataAccess DA)
        {
            DA.SetData(0, connection);
            DA.SetDataList(1, outputMembers.ConvertAll(x => new GH_ConMember(x)));
        }

        public override async Task ExecuteApiCall(IConnectionApiClient client)
        {

            // Calls run one after another in input order, so outputMembers lines up with the input
            // list; an empty input makes no calls and gives an empty output list.
            foreach (var member in  members)
            {
                var memberResponse = await client.Member.UpdateMemberAsync(connection.ConProjectId, connection.Id, member.Value);
                outputMembers.Add(memberResponse);
            }
        }
    }
}

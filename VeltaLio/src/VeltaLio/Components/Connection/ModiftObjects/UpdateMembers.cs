/*
 * Defines the Grasshopper component that sends edited members back to a connection. It takes a
 * connection and a list of members, and outputs the connection together with the members as
 * returned after the update. An UpdateMembersWorker makes the calls and reads and writes these
 * parameters by index.
 */
using System;
using System.Drawing;
using VeltaLio.Properties;
using Grasshopper.Kernel;

namespace VeltaLio.Components.Connection.ModiftObjects
{
    public class UpdateMembers : VeltaLio.Components.ApiCommon.AsyncComponent
    {
        public UpdateMembers() : base("Update Members", "UM", "Update Members in a Connection", "IDEA StatiCa", " Connection")
        {
            BaseWorker = new UpdateMembersWorker(this);

        }
        public override GH_Exposure Exposure => GH_Exposure.tertiary;
        protected override Bitmap Icon => Resources.member_update;
        public override Guid ComponentGuid => new Guid("C010BF11-E1D1-4FC2-87C8-F067F5F3BB67");

        protected override void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection from the open project", GH_ParamAccess.item);
            // List access: every member wired in is sent, each in its own update call.
            pManager.AddGenericParameter("Members", "M", "Members to update", GH_ParamAccess.list);
        }

        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection Id", "C", "Connection from the open project", GH_ParamAccess.item);
            pManager.AddGenericParameter("Members", "M", "Members in Connection", GH_ParamAccess.list);
        }
    }
}

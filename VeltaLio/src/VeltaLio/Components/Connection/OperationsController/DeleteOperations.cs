/*
 * Defines the Grasshopper component that removes every operation from a connection. It has a
 * single connection input and passes that connection to its only output, so wiring this output
 * onward makes later components solve after the deletion. The DeleteOperationsWorker it creates
 * makes the call.
 */
using System;
using System.Drawing;
using VeltaLio.Properties;
using Grasshopper.Kernel;

namespace VeltaLio.Components.Connection.OperationsController
{
    public class DeleteOperations : VeltaLio.Components.ApiCommon.AsyncComponent
    {
        public DeleteOperations() : base("Delete Operations", "DO", "Delete all operations from the open project", "IDEA StatiCa", " Connection")
        {
            BaseWorker = new DeleteOperationsWorker(this);
        }
        public override GH_Exposure Exposure => GH_Exposure.tertiary;
        protected override Bitmap Icon => Resources.operation_delete;
        public override Guid ComponentGuid => new Guid("20598464-91BD-47FC-9AA2-EBD0BA7652CC");

        protected override void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connectionfrom the open project", GH_ParamAccess.item);
        }

        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection from the open project", GH_ParamAccess.item);
        }
    }
}

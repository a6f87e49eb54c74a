/*
 * Defines the Grasshopper component that changes the common operation properties of a connection
 * and then reports the connection's operations and common properties. It registers three inputs
 * and three outputs and delegates to an UpdateOperationsWorker, which reads and writes them by
 * index.
 */
using System;
using System.Drawing;
using VeltaLio.Properties;
using Grasshopper.Kernel;

namespace VeltaLio.Components.Connection.ModiftObjects
{
    public class UpdateOperations : VeltaLio.Components.ApiCommon.AsyncComponent
    {
        public UpdateOperations() : base("Update Operations", "MO", "Update Operations in a Connection", "IDEA StatiCa", " Connection")
        {
            BaseWorker = new UpdateOperationsWorker(this);

        }
        public override GH_Exposure Exposure => GH_Exposure.tertiary;
        protected override Bitmap Icon => Resources.operation_update;
        public override Guid ComponentGuid => new Guid("BD5CF6F0-0A9A-4E4F-8B3E-E9D1A514555D");

        protected override void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection", GH_ParamAccess.item);
            pManager.AddGenericParameter("Operations", "O", "XXX NOT IMPLEMENTED. Operations to Update", GH_ParamAccess.list);
            // Index 2 carries the common properties that the worker sends in its update call.
            pManager.AddGenericParameter("Common Properties", "O", "Update Common Operation Properties", GH_ParamAccess.item);

        }

        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "P", "Connection", GH_ParamAccess.item);
            pManager.AddGenericParameter("Operations", "OC", "Updated Operations of the Connection", GH_ParamAccess.list);
            // Filled from a fresh read after the update, not from the input value.
            pManager.AddGenericParameter("Common Properties", "MO", "Updated Common Operation Properties", GH_ParamAccess.item);
        }
    }
}

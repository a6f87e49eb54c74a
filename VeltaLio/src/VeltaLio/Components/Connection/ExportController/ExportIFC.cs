/*
 * Registers the component that exports one connection of the open project to IFC text, with the
 * API call done by ExportIFCWorker. It takes a connection at input 0 and returns that same
 * connection at output 0 and the IFC string at output 1. These pin indexes must stay in step with
 * the worker's GetData and SetData.
 */
using Grasshopper.Kernel;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using SyneLin.OpenModel.Connection;
using Rhino;
using Rhino.Geometry;
using System;

namespace VeltaLio.Components.Connection.ExportController
{
    public class ExportIFC : AsyncComponent
    {
        public ExportIFC()
            : base("Export IFC", "EIFC", "Export Connection to IFC string", Constants.IdeaStatiCaResourceLocation, Constants.ConnectionResourceLocation)
        {
            BaseWorker = new ExportIFCWorker(this);
        }

        public override GH_Exposure Exposure => GH_Exposure.senary;

        protected override System.Drawing.Bitmap Icon => Properties.Resources.document_ifc_export;

        public override Guid ComponentGuid => new Guid("7412F0F8-93F5-4F1A-9C7C-54C66348A360");

        protected override void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection", GH_ParamAccess.item);
        }

        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection", GH_ParamAccess.item);
            pManager.AddTextParameter("IFC", "IFC", "IFC string", GH_ParamAccess.item);
        }
    }
}

/*
 * Exports one connection as an IFC Open Model for the ExportIOM component. ExecuteApiCall
 * downloads the export as XML, parses it into an OpenModelContainer and wraps its model and its
 * result part separately in Rhino-side objects. GetData and SetData read the connection at index 0
 * and write the connection, model and result at indexes 0 to 2.
 */
using Grasshopper.Kernel;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Model;
using PrideZa.ConnectionApi;
using PrideZa.IOM2Rhino;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using System.Threading.Tasks;

namespace VeltaLio.Components.Connection.ExportController
{
    public class ExportIOMWorker : ApiCallWorker<IConnectionApiClient>
    {
        private GH_ConConnection connection = null;
        private GH_IdeaModel ideaModel = null;
        private GH_IdeaModelResult ideaResult = null;

        public ExportIOMWorker(GH_Component component)
            : base(component) { }

        public override BaseWorker Duplicate()
        {
            return new ExportIOMWorker(Parent);
        }

        public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref connection);
        }

        public override void SetData(IGH_DataAccess DA)
        {
            DA.SetData(0, connection);
            DA.SetData(1, ideaModel);
            DA.SetData(2, ideaResult);
        }

        public override async Task ExecuteApiCall(IConnectionApiClient client)
        {
            string xmlContent = await client.Export.ExportIomAsync(connection.ConProjectId, connection.Value.Id);
            // The model and its results come back together in one XML document, so one parse
            // yields both parts split out below.
            OpenModelContainer OpenModelContainer = SyneLin.OpenModel.Tools.OpenModelContainerFromXml(xmlContent);
            ideaModel = new GH_IdeaModel(new RhinoModel(OpenModelContainer.OpenModel));
            // The result part is wrapped as it comes from the container.
            ideaResult = new GH_IdeaModelResult(new RhinoModelResult(OpenModelContainer.OpenModelResult));
        }
    }
}

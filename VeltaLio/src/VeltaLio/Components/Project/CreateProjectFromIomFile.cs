/*
 * Defines a Grasshopper component that creates an IDEA Connection project from an IOM file on disk
 * and returns it as a GH_ConProject. The worker stores the file path and an optional list of
 * connection point ids in GetData. ExecuteApiCall chooses between two API overloads depending on
 * whether any ids were given. SetData writes the project only when one has been created.
 */
using Grasshopper.Kernel;
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Grasshopper.Instances;

namespace VeltaLio.Components.Project
{
    public class CreateProjectFromIomFile : AsyncComponent
    {
        public CreateProjectFromIomFile()
          : base("Create Project from IOM (File)", "CIOM", "Create IDEA Connection project from Connection (IOM)",
                "IDEA StatiCa", " App Common")
        {
            BaseWorker = new CreateProjectFromIomFileWorker(this);
        }
        public override GH_Exposure Exposure => GH_Exposure.secondary;
        protected override System.Drawing.Bitmap Icon => Resources.document_iom_create;

        public override Guid ComponentGuid => new Guid("DCD71E60-44ED-4DA3-832C-09579500345A");

        protected override void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Filepath", "P", "Filepath to Open Model XML Definition", GH_ParamAccess.item);
            pManager.AddIntegerParameter("Connection Points", "CP's", "List of connection points from the Model to create in the Connection Project. If none provided only the first connection point will be created.", GH_ParamAccess.list);
            pManager[1].Optional = true;
        }

        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Project", "P", "Open Project", GH_ParamAccess.item);
        }
    }

    public class CreateProjectFromIomFileWorker : ApiCallWorker<IConnectionApiClient>
    {
        /// <summary>
        /// Defaults to empty; the path is passed to the API as given, with no check here.
        /// </summary>
        string path = string.Empty;
        /// <summary>
        /// Stays null until a create call returns; SetData checks for that before writing.
        /// </summary>
        GH_ConProject response = null;
        List<int> connectionsToCreate = new List<int>();


        public CreateProjectFromIomFileWorker(GH_Component component) : base(component)
        {
        }

        public override BaseWorker Duplicate() => new CreateProjectFromIomFileWorker(Parent);

        public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref path);
            DA.GetDataList(1, connectionsToCreate);
        }

        public override void SetData(IGH_DataAccess DA)
        {
            // If no project was created, for instance because the call threw, the output is left
            // unset instead of receiving null.
            if (response is not null)
                DA.SetData(0, response);
        }

        public override async Task ExecuteApiCall(IConnectionApiClient client)
        {
            // With ids such as [1, 4], the list overload is called with them. With an empty list
            // the path-only overload is used, and which points it creates is left to the API.
            if (connectionsToCreate.Count > 0)
                response = new GH_ConProject(await client.Project.CreateProjectFromIomFileAsync(path, connectionsToCreate));
            else
                response = new GH_ConProject(await client.Project.CreateProjectFromIomFileAsync(path));
        }
    }
}

using Grasshopper.Kernel;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo;
using Rhino.Geometry;
using System;
using System.Linq;


namespace VeltaLio.Components.OpenModelCreate
{
    public class IomPoint3DCreate : GH_Component
    {
        /// <summary>
        /// Initializes a new instance of the IomPoint3DCreate class.
        /// </summary>
        public IomPoint3DCreate()
          : base("Create Point3D (IOM)", "CP",
              "Create a Point for adding to the Model",
              "IDEA StatiCa", "  Open Model Create")
        {
        }


        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Location", "P", "Location of IOM Model Point", GH_ParamAccess.item);
            pManager.AddTextParameter("Name", "N", "Optional Unique Name", GH_ParamAccess.item, "");
            pManager.AddIntegerParameter("Id", "Id", "Optional Unique Id of the Point3d", GH_ParamAccess.item, 0);
        }

        public override GH_Exposure Exposure => GH_Exposure.secondary;

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Point3D", "P", "IOM Point 3D", GH_ParamAccess.item);
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">The DA object is used to retrieve from inputs and store in outputs.</param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // First, we need to retrieve all data from the input parameters.
            // We'll start by declaring variables and assigning them starting values.

            Point3d loc = Point3d.Unset;
            string name = string.Empty;
            int id = 0;

            // Then we need to access the input parameters individually. 
            // When data cannot be extracted from a parameter, we should abort this method.
            if (DA.GetData(0, ref loc))
            {
                DA.GetData(1, ref name);
                DA.GetData(2, ref id);

                RhinoPoint point = new RhinoPoint(loc, name, 0) { Id = id };
                DA.SetData(0, new GH_IdeaPoint(point));
            }
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.point_add;

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{C8F47F4F-E47D-410A-9E46-F30FD74468FC}"); }
        }

    }

}

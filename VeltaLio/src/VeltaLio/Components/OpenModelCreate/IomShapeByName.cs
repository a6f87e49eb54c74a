/*
 * Looks up a cross-section shape by name in CrossSectionDatabase and outputs it with a flag that
 * tells whether the name was found. A shape is output in either case. When found, it is built from
 * the database entry; when not, it carries only the name, so downstream components still receive a
 * named shape but without geometry.
 */
using Grasshopper;
using Grasshopper.Kernel;
using SyneLin.OpenModel.CrossSection;
using PrideZa.BimApi;
using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino.Factories;
using PrideZa.IOM2Rhino.Libraries;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using System;
using System.Drawing;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomShapeByName : GH_Component
    {
        public IomShapeByName()
            : base("Shape By Name (IOM)", "LibraryShape", "Create a Cross-Section Shape by Name", "IDEA StatiCa", "  Materials")
        {
        }

        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.secondary | GH_Exposure.obscure;
            }
        }
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddTextParameter(name: "Name", 
                nickname: "N", 
                description: "Name of Cross-Section. Provide Name which corresponds to that in IDEA StatiCa Library", 
                access: GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Shape", "S", "The Cross-section Shape to be provided to a cross-section component", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Found", "F", "True if the cross-section was found in the Material database. If not found, geometry will not be avaliable for the section and conversion will be neccesary.", GH_ParamAccess.item);

        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string name = "";
            bool found = false;

            DA.GetData(0, ref name);
            // The database is reached through its static Instance property rather than being
            // created here.
            var db = CrossSectionDatabase.Instance;
            DatabaseShape? item = null;
            RhinoCrossSectionShapeByName shapeByName = null;
            // The result of TryGetItemByName decides both which constructor is used and what the
            // Found output reports.
            found = db.TryGetItemByName(name, out item);
            if (found) shapeByName = new RhinoCrossSectionShapeByName(item);
            else shapeByName = new RhinoCrossSectionShapeByName(name);
            DA.SetData(0, new GH_IdeaCrossSectionShape(shapeByName));
            DA.SetData(1, found);
        }
        protected override Bitmap Icon
        {
            get
            {
                return Resources.cross_section_name;
            }
        }
        public override Guid ComponentGuid
        {
            get { return new Guid("{26053b6a-8080-4a2f-b108-7f2d2d9ce827}"); }
        }
    }
}

/*
 * Combines several cross-section components into one component cross-section, positioned relative
 * to a base plane. The component list is unwrapped to its values and passed with the plane and
 * name to RhinoComponentCrossSection. The material comes from the first component's cross-section.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Grasshopper.Kernel;
using Rhino.Geometry;
using PrideZa.IOM2Rhino;
using System.Linq;

namespace PrideZa.Grasshopper
{
    public class IomComponentCrossSection : GH_Component
    {
        public IomComponentCrossSection()
          : base("Create Component Cross-section (IOM)", "CS", "Create an Component cross-section", "IDEA StatiCa", "  Open Model Create")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Name", "N", "Name of Cross-Section", GH_ParamAccess.item);
            pManager.AddGenericParameter("Components", "S", "list of cross-sections to add to the component cross-section", GH_ParamAccess.list); ;
            // The origin plane defaults to world XY, so positions relate to the world origin
            // unless another plane is connected.
            pManager.AddPlaneParameter("Origin", "O", "The point to which cross-section positioning should be related to", GH_ParamAccess.item, Plane.WorldXY);
        }

        public override GH_Exposure Exposure => GH_Exposure.primary;

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Cross Section", "C", "Open Model Cross Section", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string name = "";
            List<GH_IdeaCrossSectionComponent> components = new List<GH_IdeaCrossSectionComponent>();
            Plane plane = Plane.WorldXY;
            DA.GetData(0, ref name);
            DA.GetDataList(1, components);
            DA.GetData(2, ref plane);
            if (components.Count == 0)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "No cross-section components were provided.");
                return;
            }
            // The first argument is passed as null, and the material is taken from components[0].
            // For example, a list with a steel section followed by a timber section gives the
            // whole cross-section the steel material.
            var cs = new RhinoComponentCrossSection(null, plane, components.Select(x => x.Value).ToList(), components[0].Value.CrossSection.Material, name);

            // Set Data
            DA.SetData(0, new GH_IdeaCrossSection(cs));
        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.cross_section_add;

        public override Guid ComponentGuid => new Guid("{7d4b8ac7-9c3f-4575-887a-1717e712b36e}");
    }
}

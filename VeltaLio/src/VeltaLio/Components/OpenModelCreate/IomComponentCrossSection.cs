/*
 * Builds one component cross-section from a list of cross-section components placed relative to an
 * origin plane, and outputs it wrapped as a GH_IdeaCrossSection. The name and origin are read
 * first, then the list. The list must hold at least one item, because the material passed for the
 * whole section is taken from the first component's cross-section.
 */
using Grasshopper.Kernel;

using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino.RhinoObjects;

using VeltaLio.GHGoo;
using VeltaLio.Properties;

using Rhino.Geometry;

using System;
using System.Collections.Generic;
using System.Linq;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomComponentCrossSection : GH_Component
    {
        public IomComponentCrossSection()
            : base("Create Component Cross-section (IOM)", "CS",
                "Create an Component cross-section", "IDEA StatiCa", "  Materials")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Name", "N", "Name of Cross-Section", GH_ParamAccess.item);
            pManager.AddGenericParameter("Components", "S", "list of cross-sections to add to the component cross-section", GH_ParamAccess.list);
            // The WorldXY default means an unconnected origin places the components relative to
            // the world origin and axes.
            pManager.AddPlaneParameter("Origin", "O", "The point to which cross-section positioning should be related to", GH_ParamAccess.item, Rhino.Geometry.Plane.WorldXY);
        }

        public override GH_Exposure Exposure => GH_Exposure.secondary;

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Cross Section", "C", "Open Model Cross Section",
                GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            //inputs
            string name = "";
            List<GH_IdeaCrossSectionComponent> components = new();
            // Starting at WorldXY keeps the plane valid if the origin read below fails.
            Plane origin = Plane.WorldXY;

            DA.GetData(0, ref name);
            DA.GetDataList(1, components);
            DA.GetData(2, ref origin);

            // An empty list stops here, before components[0] is indexed below; the output stays
            // unset.
            if (components.Count == 0)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "No components supplied");
                return;
            }

            // The material argument comes only from components[0]. For example, with two
            // components, the second one's material is not passed here. Each goo is unwrapped to
            // its Value before the list is handed over.
            RhinoComponentCrossSection rCs = new RhinoComponentCrossSection(origin, components.Select(x => x.Value).ToList(), components[0].Value.CrossSection.Material, name);

            DA.SetData(0, new GH_IdeaCrossSection(rCs));
        }

        protected override System.Drawing.Bitmap Icon => Resources.cross_section_general__add;
        public override Guid ComponentGuid => new("{7d4b8ac7-9c3f-4575-887a-1717e712b36e}");
    }
}

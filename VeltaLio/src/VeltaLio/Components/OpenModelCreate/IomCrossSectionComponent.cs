/*
 * Wraps an existing cross-section as one part of a composite cross-section. It pairs the
 * cross-section with a positioning offset and a phase number and outputs a
 * GH_IdeaCrossSectionComponent. When no cross-section can be read, the component returns with no
 * output and no message.
 */
using Grasshopper.Kernel;

using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino.RhinoObjects;

using VeltaLio.GHGoo;
using VeltaLio.Properties;

using Rhino.Geometry;

using System;
using System.Linq;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomCrossSectionComponent : GH_Component
    {
        public IomCrossSectionComponent()
            : base("Cross-section Component (IOM)", "CS",
                "Create an component of a component cross-section", "IDEA StatiCa", "  Materials")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Cross-section", "Cs", "Cross-section to add to a component cross-section", GH_ParamAccess.item);
            pManager.AddVectorParameter("Position", "P", "Position vector from the base plane of the component cross-section to the desired position of the centroid location of the component.", GH_ParamAccess.item);
            // Position is marked optional directly after being added because GetParameter works by
            // registration index. Phase is added next at index 2 with a default of 0.
            pManager.GetParameter(1).Optional = true;
            pManager.AddIntegerParameter("Phase", "P", "Component Phase", GH_ParamAccess.item, 0);
        }

        public override GH_Exposure Exposure => GH_Exposure.secondary;

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Component", "C", "Cross-section component to be added to a component cross-section",
                GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            //inputs
            GH_IdeaCrossSection? cs = null;
            // Vector3d.Unset only marks the local as not supplied. It never reaches the
            // positioning, because the assignment happens only when GetData succeeds.
            Vector3d pos = Vector3d.Unset;
            int phase = 0;

            if (!DA.GetData(0, ref cs) || cs == null)
            {
                return;
            }
            // A default positioning is built first and its Vector is replaced only when a position
            // is wired. An unwired Position therefore leaves the positioning as constructed.
            RhinoComponentPositioning positioning = new();
            if (DA.GetData(1, ref pos))
            {
                positioning.Vector = pos;
            }
            DA.GetData(2, ref phase);

            // The phase comes straight from the input without a range check, so any integer,
            // including a negative one, is passed on.
            RhinoCrossSectionComponent component = new RhinoCrossSectionComponent(cs.Value, positioning, phase);

            DA.SetData(0, new GH_IdeaCrossSectionComponent(component));
        }

        protected override System.Drawing.Bitmap Icon => Resources.cross_section_general__add;
        public override Guid ComponentGuid => new("{e1e5c833-02c9-43dc-9739-db51c5aff881}");
    }
}

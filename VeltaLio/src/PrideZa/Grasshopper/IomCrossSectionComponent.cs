/*
 * Wraps one cross-section, a position vector and a phase number as a component for a component
 * cross-section. A RhinoComponentPositioning is created first and receives the vector only when
 * one is supplied. It is then passed, together with the unwrapped cross-section and the phase, to
 * RhinoCrossSectionComponent.
 */
using System;
using System.Windows.Forms;

using Grasshopper.Kernel;
using Rhino.Geometry;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    public class IomCrossSectionComponent : GH_Component
    {
        public IomCrossSectionComponent()
          : base("Cross-section Component (IOM)", "CS", "Create an component of a component cross-section", "IDEA StatiCa", "  Open Model Create")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Cross-section", "Cs", "Cross-section to add to a component cross-section", GH_ParamAccess.item);
            pManager.AddVectorParameter("Position", "P", "Position vector from the base plane of the component cross-section to the desired position of the centroid location of the component.", GH_ParamAccess.item);
            pManager.AddIntegerParameter("Phase", "P", "Component Phase", GH_ParamAccess.item, 0);
            // The position vector is optional, while phase falls back to its default of 0.
            pManager[1].Optional = true;
        }

        public override GH_Exposure Exposure => GH_Exposure.primary;

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Component", "C", "Cross-section component to be added to a component cross-section", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaCrossSection cs = null;
            // Vector3d.Unset is only a starting value. It reaches the positioning only if GetData
            // succeeds, and by then it has been replaced by the input.
            Vector3d vector = Vector3d.Unset;
            int phase = 0;
            DA.GetData(0, ref cs);

            RhinoComponentPositioning positioning = new RhinoComponentPositioning();
            // With no vector connected, Vector keeps whatever the RhinoComponentPositioning
            // constructor sets.
            if (DA.GetData(1, ref vector))
            {
                positioning.Vector = vector;
            }
            DA.GetData(2, ref phase);
            // Phase is passed as received, which is 0 unless a value is connected.
            var comp = new RhinoCrossSectionComponent(cs.Value, positioning, phase);

            // Set Data
            DA.SetData(0, new GH_IdeaCrossSectionComponent(comp));
        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.cross_section_add;

        public override Guid ComponentGuid => new Guid("{e1e5c833-02c9-43dc-9739-db51c5aff881}");
    }
}

/*
 * Builds an IOM cross-section from a name, a shape goo and a material goo plus three flags.
 * RhinoCrossSectionFactory.CreateFromRhino turns these into a cross-section, and the result is
 * output wrapped as GH_IdeaCrossSection. Shape and material are required: if either cannot be read
 * or holds null, an error is recorded and nothing is output. The name and the flags fall back to
 * their local defaults.
 */
using Grasshopper.Kernel;

using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.Factories;
using PrideZa.IOM2Rhino.RhinoObjects;

using VeltaLio.GHGoo;
using VeltaLio.Properties;

using System;
using System.Runtime.InteropServices;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomCrossSection : GH_Component
    {
        public IomCrossSection()
            : base("Create Cross-section (IOM)", "CS",
                "Create an IOM Cross-section", "IDEA StatiCa", "  Materials")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // SolveInstance reads inputs by index, so this registration order must stay matched to
            // those indices. The order is name 0, shape 1, material 2, mirror Y 3, mirror Z 4 and
            // principal axis 5.
            pManager.AddTextParameter("Name", "N", "Name of Cross-Section", GH_ParamAccess.item);
            pManager.AddGenericParameter("Shape", "S", "The Cross-Section shape", GH_ParamAccess.item);
            pManager.AddGenericParameter("Material", "M", "Material of Cross-Section", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Mirror Y", "Y", "Mirror Y. If Applicable to Cross Section", GH_ParamAccess.item, false);
            pManager.AddBooleanParameter("Mirror Z", "Y", "Mirror Z. If Applicable to Cross Section", GH_ParamAccess.item, false);
            pManager.AddBooleanParameter("Principle Axis", "P", "Apply Cross-Section in Principle Axis to Member if Applicable", GH_ParamAccess.item, false);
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
            GH_IdeaMaterial? material = null;
            string name = "";
            GH_IdeaCrossSectionShape? shape = null;
            bool mirrorY = false;
            bool mirrorZ = false;
            bool principleAxis = false;

            // The result of reading the name is ignored, so an unwired name passes an empty string
            // to the factory.
            DA.GetData(0, ref name);
            // The null check catches goo that reads successfully but is empty. Returning here
            // leaves the output unset for this solve.
            if (!DA.GetData(1, ref shape) || shape == null)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Shape input could not be read");
                return;
            }
            if (!DA.GetData(2, ref material) || material == null)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Material input could not be read");
                return;
            }
            // The three flags are registered with false defaults, matching the local initial
            // values, so an unread flag still means false.
            DA.GetData(3, ref mirrorY);
            DA.GetData(4, ref mirrorZ);
            DA.GetData(5, ref principleAxis);

            // The factory takes material first and name last, a different order from the inputs.
            RhinoCrossSection cs = RhinoCrossSectionFactory.CreateFromRhino(material.Value, shape.Value, mirrorY, mirrorZ, principleAxis, name);

            DA.SetData(0, new GH_IdeaCrossSection(cs));
        }

        protected override System.Drawing.Bitmap Icon => Resources.cross_section_add;
        public override Guid ComponentGuid => new("{a950ba07-160b-40e7-b07e-f498bc572df6}");
    }
}

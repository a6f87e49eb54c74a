/*
 * Assembles a cross-section from a name, a shape, a material and three orientation flags. All six
 * inputs are read first, then handed together to RhinoCrossSectionFactory.CreateFromRhino. Its
 * result is wrapped as GH_IdeaCrossSection for use in members or component cross-sections.
 */
using System;
using System.Windows.Forms;

using Grasshopper.Kernel;
using Rhino.Geometry;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    public class IomCrossSection : GH_Component
    {
        public IomCrossSection()
          : base("Create Cross-section (IOM)", "CS", "Create an IOM Cross-section", "IDEA StatiCa", "  Open Model Create")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Name", "N", "Name of Cross-Section", GH_ParamAccess.item);
            pManager.AddGenericParameter("Shape", "S", "The Cross-Section shape", GH_ParamAccess.item);
            pManager.AddGenericParameter("Material", "M", "Material of Cross-Section", GH_ParamAccess.item);

            // Both mirror flags and the axis flag below default to false. A section is therefore
            // built with all three set to false unless they are connected.
            pManager.AddBooleanParameter("Mirror Y", "Y", "Mirror Y. If Applicable to Cross Section", GH_ParamAccess.item, false);
            pManager.AddBooleanParameter("Mirror Z", "Y", "Mirror Z. If Applicable to Cross Section", GH_ParamAccess.item, false);

            pManager.AddBooleanParameter("Principle Axis", "P", "Apply Cross-Section in Principle Axis to Member if Applicable", GH_ParamAccess.item, false);
        }

        public override GH_Exposure Exposure => GH_Exposure.primary;

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Cross Section", "C", "Open Model Cross Section", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaMaterial material = null;
            string name = "";
            GH_IdeaCrossSectionShape crossSectionShape = null;
            bool mirrorY = false;
            bool mirrorZ = false;
            bool principleAxis = false;
            // The GetData indices 0 to 5 follow the registration order in RegisterInputParams, so
            // inserting an input there shifts every index here.
            DA.GetData(0, ref name);
            DA.GetData(1, ref crossSectionShape);
            DA.GetData(2, ref material);
            DA.GetData(3, ref mirrorY);
            DA.GetData(4, ref mirrorZ);
            DA.GetData(5, ref principleAxis);

            // The unwrapped material and shape values come first in the factory call and the name
            // comes last. For example, name "IPE200" with Mirror Y true produces a call with
            // mirrorY true and name IPE200.
            var cs = IOM2Rhino.Factories.RhinoCrossSectionFactory.CreateFromRhino(material.Value, crossSectionShape.Value, mirrorY, mirrorZ, principleAxis, name);

            // Set Data
            DA.SetData(0, new GH_IdeaCrossSection(cs));
        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.cross_section_add;

        public override Guid ComponentGuid => new Guid("{a950ba07-160b-40e7-b07e-f498bc572df6}");
    }
}

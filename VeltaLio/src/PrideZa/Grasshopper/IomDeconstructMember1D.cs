/*
 * Splits a 1D member into its name, Id, cross-section, centreline curves and local coordinate
 * planes, one output each. SolveInstance reads the member's properties directly and writes them in
 * the order the outputs were registered. Output indices 0 to 4 must therefore stay aligned with
 * RegisterOutputParams.
 */
using System;
using System.Windows.Forms;
using Grasshopper.Kernel;
using Rhino.Geometry;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    /// <summary>
    /// 1D-member component
    /// </summary>
    public class IomDeconstructMember1D : GH_Component
    {
        public IomDeconstructMember1D()
          : base("Deconstruct Member1D (IOM)", "DecM1D", "Deconstruct Member 1D", "IDEA StatiCa", "  Open Model Create")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Member 1D", "M", "IOM Member 1D", GH_ParamAccess.item);
        }

        public override GH_Exposure Exposure => GH_Exposure.secondary;

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddTextParameter("Name", "N", "Name of Member. Empty string if Unassigned", GH_ParamAccess.item);
            pManager.AddIntegerParameter("Id", "I", "Id of Member. Zero is Unassigned to Model", GH_ParamAccess.item);
            pManager.AddGenericParameter("Cross Section", "S", "Cross-Section assigned to Member", GH_ParamAccess.item);
            pManager.AddCurveParameter("Centreline", "C", "Elements which make up Member", GH_ParamAccess.list);
            pManager.AddPlaneParameter("LCS", "C", "Local Co-ordinate System of Member", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaMember1d mem = null;
            // If no member arrives, no output is set.
            if (DA.GetData(0, ref mem))
            {
                DA.SetData(0, mem.Value.Name);
                DA.SetData(1, mem.Value.Id);
                // The cross-section is wrapped again as a GH_IdeaCrossSection so it can feed
                // inputs that read that type, such as the modify component's cross-section input.
                DA.SetData(2, new GH_IdeaCrossSection(mem.Value.CrossSection));
                DA.SetData(3, mem.Value.Centreline);
                DA.SetData(4, mem.Value.LCS);
            }
        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.member_wrench;

        /// <summary>
        /// The GUID identifies this component in saved definitions and must not change.
        /// </summary>
        public override Guid ComponentGuid => new Guid("5ADB9488-F76F-457A-A11C-5CB16F424F60");
    }
}

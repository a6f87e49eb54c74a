/*
 * Grasshopper component that turns one Member1D wrapper into a stiffening member. It constructs a
 * RhinoStiffeningMember from the wrapped value and outputs it wrapped in GH_IdeaStiffeningMember.
 * When input 0 cannot be read as a GH_IdeaMember1d, the output stays empty.
 */
using Grasshopper.Kernel;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using System;
using System.Drawing;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomStiffeningMember : GH_Component
    {
        public IomStiffeningMember() : base("Stiffening Member (IOM)", "StiffMember", "Create an Stiffening Member from an IOM Member1D that can be added to a Connection Point", "IDEA StatiCa", "  Open Model Create")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.quinary;

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Member 1D ", "M","Member 1D to Convert to Added Member",GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Added Member", "A", "Stiffening Member that can be applied to a Connection Point", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {

            GH_IdeaMember1d member = null!;

            // The read fails on an empty input or one that does not cast to GH_IdeaMember1d, and
            // then no member is built.
            if (DA.GetData(0, ref member))
            {

                // A new stiffening member is constructed on every solve, so each recompute outputs
                // a fresh object rather than reusing the previous one.
                RhinoStiffeningMember iomStiffMember = new RhinoStiffeningMember(member.Value);
                DA.SetData(0, new GH_IdeaStiffeningMember(iomStiffMember));

            }

        }

        protected override Bitmap Icon => Resources.stiffening_member_add;

        public override Guid ComponentGuid => new Guid("{47c59cb4-02b1-4700-9ec0-c958c2e8532c}");
    }
}

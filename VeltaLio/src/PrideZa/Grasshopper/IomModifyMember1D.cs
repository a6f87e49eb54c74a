/*
 * Takes an existing 1D member from the input, duplicates it, and can swap its cross-section and
 * name before sending the edited copy out. The edits are made to the object returned by Duplicate,
 * not to the incoming wrapper's Value. The result is wrapped again as a GH_IdeaMember1d.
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
    public class IomModifyMember1D : GH_Component
    {
        public IomModifyMember1D()
          : base("Modify Member 1D (IOM)", "MemberMod", "Modify an existing Member1D", "IDEA StatiCa", "  Open Model Create")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {

            pManager.AddGenericParameter("Member 1D", "L", "Provide a Line or Polyline to Create Member Elements. If a polyline is provide 1 member will consist of multiple elements", GH_ParamAccess.item);

            pManager.AddGenericParameter("Cross Section", "C", "Cross Section to Apply to Member", GH_ParamAccess.item);
            // Because the cross-section input is optional, the component runs with only a member
            // connected. In that case GetData returns false and cs stays null.
            pManager[1].Optional = true;

            pManager.AddTextParameter("Name", "N", "Name", GH_ParamAccess.item, "");

        }

        public override GH_Exposure Exposure => GH_Exposure.secondary;

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Member1D", "M", "Open Model Member1D", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string memberName = "";
            GH_IdeaMember1d mem = null;
            // If no member arrives, nothing is written and the output stays empty for that
            // iteration.
            if (DA.GetData(0, ref mem))
            {
                GH_IdeaCrossSection cs = null;
                DA.GetData(1, ref cs);
                RhinoMember copy = (RhinoMember)mem.Value.Duplicate();

                if (cs != null)
                {
                    copy.CrossSection = cs.Value;
                }

                DA.GetData(2, ref memberName);
                // An empty name, which is also the input's default, keeps the member's existing
                // name. For example, "B1" renames the copy to B1, while "" leaves the name as it
                // was.
                if (!string.IsNullOrEmpty(memberName))
                {
                    copy.Name = memberName;
                }

                DA.SetData(0, new GH_IdeaMember1d(copy));
            }
        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.member_edit;

        public override Guid ComponentGuid => new Guid("{be682650-9597-43cf-8c20-3f379cdb24ed}");
    }
}

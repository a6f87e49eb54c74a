/*
 * Produces an edited copy of an IOM 1D member, optionally replacing its cross-section and its
 * name. The incoming member is duplicated first and only the copy is changed, so the member value
 * passed in is not modified here. Each replacement applies only when its input carries a value;
 * otherwise the copied value stays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Grasshopper.Kernel;
using Grasshopper.Plugin;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Model;
using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.OpenModelRS;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo;
using VeltaLio.GHGoo.Interfaces;
using Rhino.Geometry;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomModifyMember1D : GH_Component
    {
        // Component Info

        public IomModifyMember1D() : base("Modify Member 1D (IOM)", "MemberMod", "Modify an existing Member1D", "IDEA StatiCa", "  Open Model Create") { }
        #region INPUTS & OUTPUTS :
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Member 1D", "L", "Provide a Line or Polyline to Create Member Elements. If a polyline is provide 1 member will consist of multiple elements", GH_ParamAccess.item);
            pManager.AddGenericParameter("Cross Section", "C", "Cross Section to Apply to Member", GH_ParamAccess.item);
            // The name defaults to an empty string, which is read below as keeping the current
            // name.
            pManager.AddTextParameter("Name", "N", "Name", GH_ParamAccess.item, "");
            // Cross Section may be left empty, and the member's existing cross-section then stays.
            pManager[1].Optional = true;
        }

        public override GH_Exposure Exposure => GH_Exposure.secondary;

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Member1D", "M", "Open Model Member1D", GH_ParamAccess.item);
        }
        #endregion
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaMember1d member = null;

            if (DA.GetData(0, ref member))
            {
                GH_IdeaCrossSection cs = null;
                DA.GetData(1, ref cs);

                // The result of Duplicate is cast to RhinoMember so that CrossSection and Name can
                // be set on it; the edits below touch only this copy.
                var m = (RhinoMember)member.Value.Duplicate();
                if (cs != null)
                {
                    m.CrossSection = cs.Value;
                }

                string name = "";
                DA.GetData(2, ref name);
                // Both null and empty mean no rename, so this component cannot set a member's name
                // to an empty string.
                if (!string.IsNullOrEmpty(name))
                {
                    m.Name = name;
                }

                DA.SetData(0, new GH_IdeaMember1d(m));
            }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get { return Properties.Resources.member_edit; }
        }

        public override Guid ComponentGuid
        {
            get
            {
                return new Guid("{be682650-9597-43cf-8c20-3f379cdb24ed}");
            }
        }
    }
}

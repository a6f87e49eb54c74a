/*
 * Breaks an opened model into lists of points, materials, cross-sections, members and connection
 * points. Each list is fetched from the model in the first input and converted item by item into
 * its Grasshopper wrapper type. Downstream components, such as the member deconstructor, can then
 * cast the items. Output indices follow the order in RegisterOutputParams.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Grasshopper.Kernel;
using Rhino.Geometry;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    public class IomModelDeconstruct : GH_Component
    {
        public IomModelDeconstruct()
          : base("Deconstruct Open Model (IOM)", "DecIOM", "Deconstruct an IOM Model", "IDEA StatiCa", "  Open Model")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model", "M", "IOM Model to Deconstruct", GH_ParamAccess.item);
        }

        public override GH_Exposure Exposure => GH_Exposure.secondary;

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // All five outputs use list access, so each SetDataList call fills one of them with a
            // whole collection per solve.
            pManager.AddGenericParameter("Point3D", "J", "List of Joints that are created as apart of Project Creation", GH_ParamAccess.list);
            pManager.AddGenericParameter("Materials", "M", "List of Materials", GH_ParamAccess.list);
            pManager.AddGenericParameter("CrossSections", "C", "List of Cross-Sections", GH_ParamAccess.list);
            pManager.AddGenericParameter("Member1D", "M", "List of Members", GH_ParamAccess.list);
            pManager.AddGenericParameter("ConnectionPoints", "C", "List of Connections", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaModel m = null;

            // Each getter's result is converted with ConvertAll, a List<T> method that builds a
            // new list of wrappers. An empty list in the model gives an empty output list.
            if (!DA.GetData(0, ref m)) return;
            // JOINTS
            DA.SetDataList(0, m.Value.GetPoints().ConvertAll(x => new GH_IdeaPoint(x)));
            // MATERIALS
            DA.SetDataList(1, m.Value.GetMaterials().ConvertAll(x => new GH_IdeaMaterial(x)));
            // SECTIONS
            DA.SetDataList(2, m.Value.GetCrossSections().ConvertAll(x => new GH_IdeaCrossSection(x)));
            // MEMBERS
            DA.SetDataList(3, m.Value.GetMembers().ConvertAll(x => new GH_IdeaMember1d(x)));
            // CONNECTIONS
            DA.SetDataList(4, m.Value.GetConnectionPoints().ConvertAll(x => new GH_IdeaConnectionPoint(x)));
        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.document_iom_wrench;

        public override Guid ComponentGuid => new Guid("485CEF77-FB4D-476D-9BEE-ED6CC9910525");
    }
}

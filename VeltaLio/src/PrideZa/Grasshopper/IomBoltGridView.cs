/*
 * Unpacks a bolt grid into its plane, its bolt points, its bolt vector curves and the parts it
 * connects, so each can be previewed or reused downstream. The outputs are read straight from the
 * grid's properties and methods, with no processing here. When input 0 collects no grid, all four
 * outputs stay empty.
 */
using System;
using System.Drawing;
using System.Linq;
using Grasshopper.Kernel;
using Rhino.Geometry;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    public class IomBoltGridView : GH_Component
    {
        public IomBoltGridView()
            : base("Bolt Grid View (IOM)", "IOMBGView", "Get Different Geometry Representations of IOM Geometry",
                "Contoso Structural",
                "  Open Model Create")
        { }
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Bolt Grid", "B", "IOM Bolt Grid", GH_ParamAccess.item);
        }

        /// <summary>
        /// Places the component in the sixth section of its tab, with the obscure flag also set.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.senary | GH_Exposure.obscure;

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddPlaneParameter("Plane", "P", "Plane of Bolt Grid", GH_ParamAccess.item);
            pManager.AddPointParameter("Positions", "L", "Locations of Bolts in 3D space", GH_ParamAccess.list);
            pManager.AddCurveParameter("Bolt Vectors","V", "Bolt Vectors are a Line from the Location Point and the Bolt Length in the direction of the Plane Z Axis.", GH_ParamAccess.list);
            pManager.AddGenericParameter("Connected Parts", "P", "Parts that are connected by the bolt Grid", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaBoltGrid GH_BoltGrid = null;
            // The grid must arrive already wrapped as GH_IdeaBoltGrid, as produced by the bolt
            // grid component.
            if (DA.GetData(0, ref GH_BoltGrid))
            {
                var BoltGrid = GH_BoltGrid.Value;

                DA.SetData(0, BoltGrid.BasePlane);
                DA.SetDataList(1, BoltGrid.Positions);
                // The bolt vectors are computed by GetBoltVectors at output time rather than
                // stored, so they always follow the grid's current plane and positions.
                DA.SetDataList(2, BoltGrid.GetBoltVectors());
                DA.SetDataList(3, BoltGrid.GetConnectedParts());
            }
        }
        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.bolt_grid_eye;

        public override Guid ComponentGuid => new Guid("7761EE64-27A0-4DCC-ABDE-9470E10F4B15");
    }
}

/*
 * Grasshopper component that turns a list of 3D bolt positions, a bolt assembly and the parts they
 * join into a RhinoBoltGrid, wrapped as GH_IdeaBoltGrid on its single output. SolveInstance reads
 * the inputs by index in the order RegisterInputParams declares them, so the two must change
 * together. When the plate or plane input is a plate, it supplies both the projection plane and
 * the first connected part. The remaining parts come from the connected parts list.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Plugin;
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo;
using VeltaLio.GHGoo.Interfaces;
using Rhino.Geometry;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomCreateBoltGrid : GH_Component
    {
        // Component Info

        public IomCreateBoltGrid() : base("Create Bolt Grid (IOM)", "BoltGrid", "Create an IOM Bolt Grid Data which can be Applied to an IOM Connection Data", "IDEA StatiCa", "  Open Model Create") { }

        /// <summary>
        /// Places the component in the fifth toolbar section of its category.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.quinary;
        #region INPUTS & OUTPUTS :
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Positions", "P", "List of Bolt Positions in 3D Space Bolt Grid", GH_ParamAccess.list);
            pManager.AddGenericParameter("Plate or Plane", "Pl", "Optional Primary Connection Plate or Plane to Project Positions onto. If no plate or plane is provided the plane will be detected from input Points. If plate is provided, it is automatically added to the connected parts list.", GH_ParamAccess.item);
            pManager.AddGenericParameter("Bolt Assembly", "B", "Bolt Assembly to be assigned to Bolt Grid", GH_ParamAccess.item);
            pManager.AddGenericParameter("Parts Connected", "C", "Plates and Connection Members which are to be connected by Weld", GH_ParamAccess.list);
            pManager.AddNumberParameter("Length", "L", "Indicative Bolt Length", GH_ParamAccess.item, 0.05);
            pManager.AddTextParameter("Name", "N", "Name", GH_ParamAccess.item);
            // Only the plate or plane (index 1) and the name (index 5) may be left empty; Length
            // falls back to 0.05 through its default value.
            pManager[1].Optional = true;
            pManager[5].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Bolt Grid", "D", "Open Model Bolt Grid to be added to Connection Data.", GH_ParamAccess.item);
        }
        #endregion
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            IGH_Goo input = null;
            List<Point3d> p3d = new List<Point3d>();
            GH_IdeaBoltAssembly boltAssembly = null;
            Plane plane = Plane.Unset;
            List<IConnectedPart> ips = new List<IConnectedPart>();

            DA.GetDataList(0, p3d);

            // When nothing arrives on index 1, plane stays Plane.Unset and no plate is added to
            // the connected parts.
            if (DA.GetData(1, ref input))
            {
                if (input is GH_IdeaPlate plateInput)
                {
                    // A plate contributes its base plane and is also put first in the connected
                    // parts list, ahead of anything read from index 3.
                    plane = new Plane(plateInput.Value.BasePlane);
                    ips.Add(plateInput.Value);
                }
                else if (input is GH_Plane planeGh)
                {
                    plane = new Plane(planeGh.Value);
                }
                else
                {
                    // For any other input type the plane is left Unset; with two or fewer
                    // positions a warning is shown, but the grid is still built.
                    if (p3d.Count > 2)
                    {
                        plane = Plane.Unset;
                    }
                    else
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Please provide PLATE or PLANE or more than 2 Positions");
                    }
                }
            }

            DA.GetData(2, ref boltAssembly);

            List<IGH_ConnectedPart> connectedParts = new List<IGH_ConnectedPart>();
            DA.GetDataList(3, connectedParts);
            // A single entry that is neither a plate nor a connected member stops the solve with a
            // warning and no output, even if earlier entries were valid.
            foreach (var part in connectedParts)
            {
                if (part is GH_IdeaPlate plate)
                    ips.Add(plate.Value);
                else if (part is GH_IdeaConnectedMember member)
                    ips.Add(member.Value);
                else
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Provide Plate or Connected Member for Part 1");
                    return;
                }
            }
            double length = 0.00;
            DA.GetData(4, ref length);

            string name = "";
            DA.GetData(5, ref name);

            // The grid is created with a null first argument, the flag true and bearing shear
            // type; ips holds the optional plate from index 1, followed by the connected parts in
            // input order.
            var boltGrid = new RhinoBoltGrid(null, true, BoltShearType.Bearing, boltAssembly.Value, plane,
                p3d, ips, name, length);
            DA.SetData(0, new GH_IdeaBoltGrid(boltGrid));
        }

        protected override System.Drawing.Bitmap Icon
        {
            get { return Properties.Resources.bolt_grid_add; }
        }

        public override Guid ComponentGuid
        {
            get
            {
                // Grasshopper matches saved definitions to this component by this GUID, so
                // changing it breaks existing files.
                return new Guid("{0bcb89c6-b0a3-494e-8a4f-dc465f54625d}");
            }
        }
    }
}

/*
 * Assembles a bolt grid from bolt points, an optional plate or plane, a bolt assembly, the parts
 * it joins, an indicative length and an optional name. The plate-or-plane input does two jobs. A
 * plate supplies its base plane and is also put first in the connected parts. A plane only
 * supplies orientation. Plates and connected members from the parts list are appended after that,
 * and any other item stops the solve with a warning. When neither a plate nor a plane arrives,
 * BasePlane stays Plane.Unset and is passed on to the RhinoBoltGrid as is.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Parameters;
using PrideZa.IOM2Rhino;
using Rhino.Geometry;

namespace PrideZa.Grasshopper
{
    public class IomCreateBoltGrid : GH_Component
    {
        public IomCreateBoltGrid()
          : base("Create Bolt Grid (IOM)", "BoltGrid", "Create an IOM Bolt Grid Data which can be Applied to an IOM Connection Data",
                "Contoso Structural",
                "  Open Model Create")
        { }

        public override GH_Exposure Exposure => GH_Exposure.quinary;

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Positions", "P", "List of Bolt Positions in 3D Space Bolt Grid", GH_ParamAccess.list);
            pManager.AddGenericParameter("Plate or Plane", "Pl", "Optional Primary Connection Plate or Plane to Project Positions onto. If no plate or plane is provided the plane will be detected from input Points. If plate is provided, it is automatically added to the connected parts list.", GH_ParamAccess.item);
            pManager.AddGenericParameter("Bolt Assembly","B", "Bolt Assembly to be assigned to Bolt Grid", GH_ParamAccess.item);
            pManager.AddGenericParameter("Parts Connected", "C", "Plates and Connection Members which are to be connected by Weld", GH_ParamAccess.list);
            // The default of 0.05 is used whenever the length input is unwired; this component
            // does no unit conversion.
            pManager.AddNumberParameter("Length", "L", "Indicative Bolt Length", GH_ParamAccess.item,0.05);
            pManager.AddTextParameter("Name", "N", "Name", GH_ParamAccess.item);
            // Only the plate-or-plane at index 1 and the name at index 5 are marked optional here.
            pManager[1].Optional = true;
            pManager[5].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Bolt Grid", "D", "Open Model Bolt Grid to be added to Connection Data.", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            IGH_Goo BasePlate = null;
            List<Point3d> Positions = new List<Point3d>();
            GH_IdeaBoltAssembly Assembly = null;
            Plane BasePlane = Plane.Unset;
            // The order of ConnectedParts is fixed: a plate from input 1 comes first, then the
            // list items in their input order.
            List<IConnectedPart> ConnectedParts = new List<IConnectedPart>();
            DA.GetDataList(0, Positions);
            

            // This branch runs only when something reaches input 1; otherwise BasePlane keeps
            // Plane.Unset and no part is added.
            if (DA.GetData(1, ref BasePlate))
            {
                if (BasePlate is GH_IdeaPlate plate)
                {
                    // A plate gives both its base plane and itself as a connected part, so it does
                    // not need to be repeated in the Parts Connected list.
                    BasePlane = new Plane(plate.Value.BasePlane);
                    ConnectedParts.Add(plate.Value);
                }
                else if (BasePlate is GH_Plane plane)
                {
                    BasePlane = new Plane(plane.Value);
                }
                else if (Positions.Count > 2) BasePlane = Plane.Unset;
                else AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Please provide PLATE or PLANE or more than 2 Positions");

            }

            DA.GetData(2, ref Assembly);

            List<IGH_ConnectedPart> Parts = new List<IGH_ConnectedPart>();
            DA.GetDataList(3, Parts);

            // Stiffening members are not among the accepted types here. The first item of any
            // other type returns at once, so the grid is not built.
            foreach (var part in Parts)
            {
                if (part is GH_IdeaPlate plate)
                {
                    ConnectedParts.Add(plate.Value);
                }
                else if (part is GH_IdeaConnectedMember member) ConnectedParts.Add(member.Value);
                else { AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Provide Plate or Connected Member for Part 1"); return; }
            }

            double Length = 0.0;
            DA.GetData(4, ref Length);

            string Name = "";
            DA.GetData(5, ref Name);

            // The null first argument, the true flag and BoltShearType.Standard are fixed for
            // every grid made here; only the inputs above vary.
            RhinoBoltGrid BoltGrid = new RhinoBoltGrid(null, Positions, BasePlane, Assembly.Value, ConnectedParts, Length, true, BoltShearType.Standard, Name);
            DA.SetData(0, new GH_IdeaBoltGrid(BoltGrid));
        }
        protected override Bitmap Icon => VeltaLio.Properties.Resources.bolt_grid_add;

        public override Guid ComponentGuid => new Guid("{0bcb89c6-b0a3-494e-8a4f-dc465f54625d}");
    }
}

/*
 * Builds one weld from a curve, two connected parts and a weld property, and outputs it wrapped so
 * it can be added to connection data. SolveInstance reads the curve first and produces nothing
 * when it is missing. It then resolves each part wrapper to the underlying connected part, and
 * stops with a warning if either part is not a plate, connected member or stiffening member. The
 * optional plane and name are read before the RhinoWeld is constructed, so their initial values
 * pass through when those inputs are left unwired.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;

using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    public class IomCreateWeld : GH_Component
    {
        public IomCreateWeld()
            : base("Create Weld (IOM)", "Weld", "Create an IOM Weld Data which can be Applied to an IOM Connection Data",
                "Contoso Structural", 
                "  Open Model Create")
        { }

        /// <summary>
        /// Places the component in the fifth section of its tab, with the obscure flag also set.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.quinary | GH_Exposure.obscure;

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("Line", "L", "List of lines to Create Weld", GH_ParamAccess.item);
            pManager.AddGenericParameter("Part 1", "1", "Plate and Connection Members which are to be connected by Weld", GH_ParamAccess.item);
            pManager.AddGenericParameter("Part 2", "2", "Plate and Connection Members which are to be connected by Weld", GH_ParamAccess.item);
            pManager.AddGenericParameter("Weld Prop", "W", "Weld Property", GH_ParamAccess.item);
            pManager.AddPlaneParameter("Plane", "P", "Optional Plane to Project Lines onto", GH_ParamAccess.item);
            pManager.AddTextParameter("Name", "N", "Name", GH_ParamAccess.item);
            // Indices 4 and 5 are the plane and the name, so only those two may be left
            // unconnected; the curve, both parts and the weld property are not marked optional.
            pManager[4].Optional = pManager[5].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Weld", "D", "Open Model Weld Data to be added to Connection Data.", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Curve Curve = null;
            GH_IdeaWeldProp Prop = null;
            // The curve gates the whole solve: when it cannot be read, no output is set.
            if (DA.GetData(0, ref Curve))
            {
                IGH_ConnectedPart part1 = null;
                IGH_ConnectedPart part2 = null;
                DA.GetData(1, ref part1);
                DA.GetData(2, ref part2);
                if (!DA.GetData(3, ref Prop) || Prop == null) { AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Provide Weld Property"); return; }

                IConnectedPart obj1; IConnectedPart obj2;
                // Plane.Unset stays in place when the optional plane input is not wired, because
                // GetData leaves the ref value unchanged when it collects nothing.
                Plane Plane = Plane.Unset;
                DA.GetData(4, ref Plane);

                // The three type checks run in order, and the first match supplies obj1; any other
                // value returns before output is set, so a bad Part 1 also skips the Part 2 check.
                if (part1 is GH_IdeaPlate part1Plate) obj1 = part1Plate.Value;
                else if (part1 is GH_IdeaConnectedMember part1CM) obj1 = part1CM.Value;
                else if (part1 is GH_IdeaStiffeningMember part1SM) obj1 = part1SM.Value;
                else { AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Provide Plate or Connected Member for Part 1"); return; }

                if (part2 is GH_IdeaPlate part2Plate) obj2 = part2Plate.Value;
                else if (part2 is GH_IdeaConnectedMember part2CM) obj2 = part2CM.Value;
                else if (part2 is GH_IdeaStiffeningMember part2SM) obj2 = part2SM.Value;
                else { AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Provide Plate or Connected Member for Part 2"); return; }

                string Name = "";
                DA.GetData(5, ref Name);
                // Every collected value goes straight to the RhinoWeld constructor; this component
                // does no geometric work of its own.
                RhinoWeld weld = new RhinoWeld(Curve, Plane, Prop.Value, obj1, obj2, Name);
                DA.SetData(0, new GH_IdeaWeld(weld));
            }
        }
        protected override Bitmap Icon => VeltaLio.Properties.Resources.weld_add;

        public override Guid ComponentGuid => new Guid("{a44faabd-3d11-4e2f-82ea-4c6aced556dd}");
    }
}

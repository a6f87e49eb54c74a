/*
 * Builds a weld object for an IOM connection from a curve, two connected parts, a weld property,
 * an optional projection plane and an optional name, and outputs it wrapped as Grasshopper goo.
 * SolveInstance acts only when a curve arrives. It unwraps each part from one of three accepted
 * goo types into the shared IConnectedPart interface. If either part is of another type, it stops
 * with an error before anything is built, and otherwise passes all values to the RhinoWeld
 * constructor in a single call.
 */
using Grasshopper.Kernel;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;
using static PrideZa.IOM2Rhino.RhinoObjects.RhinoWeld;
using VeltaLio.GHGoo;
using VeltaLio.GHGoo.Interfaces;
using System;
using System.Collections.Generic;
using Rhino.Geometry;

namespace VeltaLio.Components.OpenModelCreate
{
  public class IomCreateWeld: GH_Component
    {
        /// <summary>
        /// Initializes a new instance of the IomCreateWeld class.
        /// </summary>
        public IomCreateWeld()
          : base("Create Weld (IOM)", "Weld",
              "Create an IOM Weld Data which can be Applied to an IOM Connection Data",
              "IDEA StatiCa", "  Open Model Create")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.quinary | GH_Exposure.obscure;

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("Line", "L", "List of lines to Create Weld", GH_ParamAccess.item);
            pManager.AddGenericParameter("Part 1", "1", "Plate and Connection Members which are to be connected by Weld", GH_ParamAccess.item);
            pManager.AddGenericParameter("Part 2", "2", "Plate and Connection Members which are to be connected by Weld", GH_ParamAccess.item);
            pManager.AddGenericParameter("Weld Prop", "W", "Weld Property", GH_ParamAccess.item);
            pManager.AddPlaneParameter("Plane", "P", "Optional Plane to Project Lines onto", GH_ParamAccess.item);
            pManager.AddTextParameter("Name", "N", "Name", GH_ParamAccess.item);
            // Only the plane and the name may be left empty; the curve, both parts and the weld
            // property are required inputs.
            pManager[4].Optional = pManager[5].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Weld", "D", "Open Model Weld Data to be added to Connection Data.", GH_ParamAccess.item);
        }
       
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Curve line = null;
            GH_IdeaWeldProp weldpropIdeaEntity = null;
            // Without a curve nothing further is read, nothing is output and no message is added.
            if (DA.GetData(0, ref line))
            {
                IGH_ConnectedPart part1 = null;
                IGH_ConnectedPart part2 = null;         
                DA.GetData(1, ref part1);
                DA.GetData(2, ref part2);
                DA.GetData(3, ref weldpropIdeaEntity);
                IConnectedPart Rhino1;
                IConnectedPart Rhino2;
                // Plane.Unset stands for an absent plane; when the Plane input is empty this value
                // goes to RhinoWeld unchanged.
                Plane plane = Plane.Unset;
                DA.GetData(4, ref plane);
                // Part 1 may be a plate, a connected member or a stiffening member; each wrapper's
                // Value is taken as the common connected-part interface, so RhinoWeld accepts any
                // of them.
                if (part1 is GH_IdeaPlate part1plate) { Rhino1 = part1plate.Value; }
                else if (part1 is GH_IdeaConnectedMember part1Member) { Rhino1 = part1Member.Value; }
                else if (part1 is GH_IdeaStiffeningMember part1Stiffener) { Rhino1 = part1Stiffener.Value; }
                else
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Provide Plate or Connected Member for Part 1");
                    return;
                }
                // Part 2 goes through the same three-way check on its own, so when both parts are
                // wrong only the Part 1 error is shown.
                if (part2 is GH_IdeaPlate part2plate) { Rhino2 = part2plate.Value; }
                else if (part2 is GH_IdeaConnectedMember part2Member) { Rhino2 = part2Member.Value; }
                else if (part2 is GH_IdeaStiffeningMember part2Stiffener) { Rhino2 = part2Stiffener.Value; }
                else { AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Provide Plate or Connected Member for Part 2"); return; }
                // An empty string is what RhinoWeld receives when no name is given.
                string name = "";
                DA.GetData(5, ref name);
                var weld = new RhinoWeld(line, plane, weldpropIdeaEntity.Value, Rhino1, Rhino2, name);
                DA.SetData(0, new VeltaLio.GHGoo.GH_IdeaWeld(weld));
            }
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.weld_add;

        /// <summary>
        /// Grasshopper matches saved instances of this component by this identifier, so changing it
        /// detaches the component in existing definitions.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{a44faabd-3d11-4e2f-82ea-4c6aced556dd}");
    }
}

/*
 * Grasshopper component that assembles a RhinoPinGrid from pin positions, a pin, connected parts,
 * a replaceable flag, a length and a name, and outputs it wrapped as a GH_IdeaPinGrid.
 * SolveInstance settles the projection plane first, then requires the pin, then converts each
 * connected part. It builds the grid only after all of these steps pass; any failed step returns
 * without setting the output.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo;
using VeltaLio.GHGoo.Interfaces;
using Rhino.Geometry;
using System;
using System.Collections.Generic;

namespace VeltaLio.Components.OpenModelCreate
{
  public class IomCreatePinGrid : GH_Component
    {
        /// <summary>
        /// Initializes a new instance of the IomCreatePinGrid class.
        /// </summary>
        public IomCreatePinGrid()
          : base("Create Pin Grid (IOM)", "PinGrid",
              "Create an IOM Pin Grid Data which can be Applied to an IOM Connection Data",
              "IDEA StatiCa", "  Open Model Create")
        {
        }
        public override GH_Exposure Exposure => GH_Exposure.quinary;

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Positions", "P", "List of Pin Positions in 3D Space", GH_ParamAccess.list);
            pManager.AddGenericParameter("Plate or Plane", "Pl", "Optional Primary Connection Plate or Plane to Project Positions onto. If no plate or plane is provided the plane will be detected from input Points. If plate is provided, it is automatically added to the connected parts list.", GH_ParamAccess.item);
            pManager[1].Optional = true;
            pManager.AddGenericParameter("Pin", "P", "Pin to be assigned to Pin Grid", GH_ParamAccess.item);
            // Only plates and connected members are accepted here; SolveInstance rejects any other
            // part type.
            pManager.AddGenericParameter("Parts Connected", "C", "", GH_ParamAccess.list);
            pManager.AddBooleanParameter("Is Replaceable", "R", "Is Replaceable", GH_ParamAccess.item, false);
            // This 0.05 default matches the initial value of length in SolveInstance.
            pManager.AddNumberParameter("Length", "L", "Pin Length", GH_ParamAccess.item, 0.05);
            pManager.AddTextParameter("Name", "N", "Name of Pin Grid", GH_ParamAccess.item, "");
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Pin Grid", "D", "Open Model Pin Grid to be added to Connection Data.", GH_ParamAccess.item);
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">The DA object can be used to retrieve data from input parameters and
        /// to store data in output parameters.</param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            IGH_Goo primary_plate = null;
            bool is_replaceable = false;
            VeltaLio.GHGoo.GH_IdeaPin pin = null;
            List <Point3d> points = new List<Point3d>();
            List <IConnectedPart> parts_connected = new List<IConnectedPart>();
            double length = 0.05;

            DA.GetDataList(0, points);
            // Plane.Unset is passed on to RhinoPinGrid when neither a plate nor a plane is
            // supplied.
            Plane plane = Plane.Unset;
            // The point-count check inside this block runs only when input 1 holds something. For
            // example, a value that is neither plate nor plane, given with four points, leaves the
            // plane Unset, while the same value with two points posts the error and returns. With
            // input 1 left empty, the plane stays Unset whatever the number of points.
            if (DA.GetData(1, ref primary_plate)) {
             if (primary_plate is GH_IdeaPlate platePrimary)
                {
                    // A plate supplies its BasePlane, copied into a new Plane, and is added to
                    // parts_connected ahead of any parts from input 3.
                    plane = new Plane(platePrimary.Value.BasePlane);
                    parts_connected.Add(platePrimary.Value);}
             else if (primary_plate is GH_Plane planePrimary) { plane = new Plane(planePrimary.Value); }
             else if(points.Count > 2){plane = Plane.Unset;}else { AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Please provide PLATE or PLANE or more than 2 Positions"); return; }
                }

            // A missing or null pin ends the solve with no runtime message and no output.
            if (!DA.GetData(2, ref pin) || pin == null) return;
            List<IGH_ConnectedPart> parts = new List<IGH_ConnectedPart>();
            DA.GetDataList(3, parts);
            DA.GetData(4, ref is_replaceable);

            // Each part must be a plate or a connected member. A single part of another type, such
            // as a stiffening member, posts an error and abandons the whole grid, not just that
            // part.
            foreach (IGH_ConnectedPart i in parts)
            {if(i is GH_IdeaPlate part1plate)
                {
                    if (part1plate != null) parts_connected.Add(part1plate.Value);
                }
            else if (i is GH_IdeaConnectedMember part1Member)
                {
                    if (part1Member != null) parts_connected.Add(part1Member.Value);
                }
                        else
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Provide Plate or Connected Member for Part 1");
                    return;
                }
            }

            // Inputs 5 and 6 have defaults, so these reads normally replace the initial values
            // with either the supplied value or that default.
            DA.GetData(5, ref length);
            string name = "";
            DA.GetData(6, ref name);
            // The first constructor argument is null. Plane, points and parts_connected are passed
            // as built above, with the plate first when one was given.
            RhinoPinGrid pinGrid = new RhinoPinGrid(null ,plane, is_replaceable, pin.Value, points, parts_connected, name, length);
            DA.SetData(0, new VeltaLio.GHGoo.GH_IdeaPinGrid(pinGrid));
        }

        /// <summary>
        /// Provides an Icon for the component.
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Properties.Resources.bolt_grid_add;

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{C892894E-2A64-4692-9F1B-2689B1976A9E}");
    }
}

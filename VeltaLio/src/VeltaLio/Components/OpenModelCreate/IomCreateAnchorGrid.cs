/*
 * Builds a RhinoAnchorGrid from anchor positions, an optional plate or plane, a bolt assembly,
 * extra connected parts and numeric anchor settings, and outputs it wrapped as GH_IdeaAnchorGrid.
 * The grid's plane is the plate's base plane or the given plane, and it is flipped just before
 * construction. When a plate supplies the plane, that plate also becomes the first connected part,
 * ahead of anything from the Parts Connected input. The anchor type arrives as an integer whose
 * choices are the AnchorType enum's names and values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Plugin;
using SyneLin.OpenModel.Connection;
using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo;
using VeltaLio.GHGoo.Interfaces;
using Rhino.Geometry;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomCreateAnchorGrid : GH_Component
    {
        // Component Info

        public IomCreateAnchorGrid() : base("Create Anchor Grid (IOM)", "AnchorGrid", "Create an IOM Anchor Grid Data which can be Applied to an IOM Connection Data", "IDEA StatiCa", "  Open Model Create") { }

        public override GH_Exposure Exposure => GH_Exposure.quinary;

        /// <summary>
        /// Enum.GetNames and Enum.GetValues both list the members in the same order, so
        /// ANCHOR_TYPES[i] names the value in ANCHOR_TYPES_INDEXES[i].
        /// </summary>
        private static readonly string[] ANCHOR_TYPES = Enum.GetNames(typeof(AnchorType));

        /// <summary>
        /// Each enum value is cast to int so the integer input can offer it as a named value.
        /// </summary>
        private static readonly int[] ANCHOR_TYPES_INDEXES = ((AnchorType[])Enum.GetValues(typeof(AnchorType))).Cast<int>().ToArray();
        #region INPUTS & OUTPUTS :
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Positions", "P", "List of Anchor Positions in 3D Space", GH_ParamAccess.list);
            pManager.AddGenericParameter("Plate or Plane", "Pl", "Optional Primary Connection Plate or Plane to Project Positions onto. If no plate or plane is provided the plane will be detected from input Points. If plate is provided, it is automatically added to the connected parts list.", GH_ParamAccess.item);
            pManager.AddGenericParameter("Bolt Assembly", "B", "Bolt Assembly to be assigned to Anchor Grid", GH_ParamAccess.item);
            pManager.AddGenericParameter("Parts Connected", "C", "Additional parts to be connected by the Anchor Grid", GH_ParamAccess.list);
            pManager.AddGenericParameter("Concrete Block", "C", "Concrete Block to be embedded into. NOT IMPLEMENTED. For now A default concrete block will be used.", GH_ParamAccess.item);
            pManager.AddNumberParameter("Anchoring Length", "A", "Anchoring embedment Length", GH_ParamAccess.item, 0.15);
            pManager.AddBooleanParameter("Shear in Thread", "S", "Shear in Thread", GH_ParamAccess.item, true);
            // The default of 1 is later cast straight to AnchorType. The named values attached on
            // the next line let users pick a member by name, and the registered index 7 must stay
            // this parameter's position.
            pManager.AddIntegerParameter("Anchor Type", "T", Tools.CreateEnumString("Anchor Type", ANCHOR_TYPES, ANCHOR_TYPES_INDEXES), GH_ParamAccess.item, 1);
            pManager[7].AddNamedValuesFromEnum(ANCHOR_TYPES, ANCHOR_TYPES_INDEXES);
            pManager.AddNumberParameter("Washer Size", "W", "Washer Size, where applicable", GH_ParamAccess.item, 0.075);
            pManager.AddNumberParameter("Hook Length", "H", "Hook Length, where applicable", GH_ParamAccess.item, 1.5);
            pManager.AddNumberParameter("Length", "L", "Anchor Length", GH_ParamAccess.item, 0.05);
            pManager.AddTextParameter("Name", "N", "Name of Anchor Grid", GH_ParamAccess.item, "");
            // Only the plate or plane, the extra parts and the concrete block inputs may be left
            // empty. Every other input needs a value or uses its default.
            pManager[1].Optional = pManager[3].Optional = pManager[4].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Anchor Grid", "A", "Open Model Anchor Grid to be added to Connection Data.", GH_ParamAccess.item);
        }
        #endregion
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            IGH_Goo input = null;

            bool shearInThread = true;

            GH_IdeaConcreteBlock concreteBlock = null;
            int anchorTypeIndex = 0;

            double washerSize = 0.0;
            double hookLength = 0.0;
            double anchoringEmbedmentLength = 0.0;

            GH_IdeaBoltAssembly boltAssembly = null;
            List<Point3d> p3d = new List<Point3d>();
            List<IConnectedPart> ips = new List<IConnectedPart>();

            // This matches the default of the Length input, so the value is the same whether or
            // not the input supplies it.
            double length = 0.05;

            string name = "";

            DA.GetDataList(0, p3d);

            // Plane.Unset stays in place when input 1 is empty, or when it holds something other
            // than a plate or plane.
            Plane plane = Plane.Unset;

            if (DA.GetData(1, ref input))
            {
                if (input is GH_IdeaPlate plateInput)
                {
                    // new Plane copies the plate's base plane into a separate value, so the Flip
                    // below does not act on the plate's own field.
                    plane = new Plane(plateInput.Value.BasePlane);

                    // Add Plate to Part 1 Bolts
                    ips.Add(plateInput.Value);
                }
                else if (input is GH_Plane planeGh)
                {
                    plane = new Plane(planeGh.Value);
                }
                else
                {
                    // This branch runs only when input 1 holds an unrecognised item. With three or
                    // more positions the plane stays Unset without a message. With two or fewer, a
                    // warning is raised but the solve continues.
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
            if (DA.GetDataList(3, connectedParts))
            {
                foreach (var part in connectedParts)
                {
                    // A plate or connected member is appended after any plate taken from input 1.
                    if (part is GH_IdeaPlate plate)
                        ips.Add(plate.Value);
                    else if (part is GH_IdeaConnectedMember member)
                        ips.Add(member.Value);
                    else
                    {
                        // One unrecognised part stops the whole solve with no output. For example,
                        // [plate, member, point] sets only this warning.
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Provide Plate or Connected Member for Part 1");
                        return;
                    }
                }
            }

            DA.GetData(5, ref anchoringEmbedmentLength);
            DA.GetData(6, ref shearInThread);
            DA.GetData(7, ref anchorTypeIndex);

            // The trailing [m] notes give the unit these three values are read in.
            DA.GetData(8, ref washerSize); // [m]
            DA.GetData(9, ref hookLength); // [m]
            DA.GetData(10, ref length); // [m]

            DA.GetData(11, ref name);

            // Plane.Flip swaps the X and Y axes, which reverses the normal. The grid is therefore
            // built facing the opposite way from the supplied plane.
            plane.Flip();

            // The integer index is cast to AnchorType as it stands. For example, the default 1
            // becomes the member whose underlying value is 1. The first and fourth arguments are
            // passed as null, and boltAssembly is unwrapped through its Value.
            var anchorGrid = new RhinoAnchorGrid(null, plane, shearInThread, null, (AnchorType)anchorTypeIndex,
                washerSize, anchoringEmbedmentLength, hookLength, boltAssembly.Value,
                p3d, ips, name, length);

            DA.SetData(0, new GH_IdeaAnchorGrid(anchorGrid));
        }

        protected override System.Drawing.Bitmap Icon
        {
            get { return Properties.Resources.bolt_grid_add; }
        }

        public override Guid ComponentGuid
        {
            get
            {
                return new Guid("{2FEE3E37-67CF-42D6-95DF-725BDEC0B1E7}");
            }
        }
    }
}

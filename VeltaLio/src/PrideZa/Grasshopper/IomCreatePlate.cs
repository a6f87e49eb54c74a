/*
 * Turns a planar perimeter curve, optional opening curves, a thickness, a material, a position
 * option and a name into a RhinoPlate. Every curve is first normalized to a PolyCurve: polycurves
 * pass through, polylines are rebuilt segment by segment, and other curves are approximated with
 * arcs and lines. The plane fitted to the perimeter is passed into the plate. The Is Negative
 * toggle decides whether the plate is output as plate goo or wrapped again as a negative-volume
 * plate.
 */
using Grasshopper.Kernel;
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.OpenModel;
using PrideZa.IOM2Rhino;
using Rhino.Geometry;
using System.Drawing;

namespace PrideZa.Grasshopper
{
    public class IomCreatePlate : GH_Component
    {

        public IomCreatePlate()
          : base("Create Plate (IOM)", "Plate",
            "Create an IOM Plate Data which can be Applied to an IOM Connection Data",
            "IDEA StatiCa", "  Open Model Create")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.quinary;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("Perimeter", "J", "List of Plates in the Connection", GH_ParamAccess.item);
            pManager.AddCurveParameter("Openings", "O", "List of Openings in the Plate (NOT INCLUDING BOLT OPENINGS)", GH_ParamAccess.list);
            pManager.AddNumberParameter("Thickness", "T", "Thickness of Plate", GH_ParamAccess.item, 0.01);
            pManager.AddBooleanParameter("Is Negative", "N", "Toggle to Create a Negative Volume Plate", GH_ParamAccess.item, false);
            pManager.AddGenericParameter("Material", "M", "Material to be used by Plate. (Material Should Be avaliable in IOM Model!)", GH_ParamAccess.item);
            pManager.AddIntegerParameter("Position", "Pos", Tools.ListEnums(typeof(RhinoPlate.PerimeterInputPosition), out string[] positionNames, out int[] positionValues), GH_ParamAccess.item, 0);
            GrasshopperExtensions.AddNamedValuesFromEnum(pManager[5], positionNames, positionValues);
            pManager.AddTextParameter("Name", "N", "Name", GH_ParamAccess.item);
            // Openings and Name are the only optional inputs. Thickness, the negative toggle and
            // position fall back to their defaults of 0.01, false and 0, while perimeter and
            // material must be connected.
            pManager[1].Optional = pManager[6].Optional = true;

        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Plate", "P", "Open Model Plate Data to be added to Connection Data.", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Curve perimeterCurve = null;
            PolyCurve perimeterPoly = null;
            List<Curve> planarOpeningCurve = new List<Curve>();
            List<PolyCurve> planarOpeningPolyCurve = new List<PolyCurve>();

            if (DA.GetData("Perimeter", ref perimeterCurve))
            {

                DA.GetDataList("Openings", planarOpeningCurve);
                // TryGetPlane fills this in whichever branch below handles the perimeter. A
                // non-planar perimeter adds an error message but does not stop the solve.
                Plane platePlane = Plane.Unset;

                // A PolyCurve input is used as it is, and the cast shares the same instance rather
                // than making a copy.
                if (perimeterCurve is PolyCurve)
                {
                    perimeterPoly = (PolyCurve)perimeterCurve;
                    if (!perimeterPoly.TryGetPlane(out platePlane))
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Perimeter Curve is Not Planar. Ensure Curves are Planar");

                    }
                }
                else if (perimeterCurve as PolylineCurve is PolylineCurve polyLineC)
                {
                    perimeterPoly = new PolyCurve();
                    // Each consecutive pair of vertices becomes one LineCurve, so a polyline with
                    // n points gives n-1 segments. For example, a closed rectangle stored as 5
                    // points, with the first repeated at the end, gives 4 lines.
                    for (int i = 0; i < polyLineC.PointCount - 1; i++)
                    {
                        var line = new LineCurve(polyLineC.Point(i), polyLineC.Point(i + 1));
                        perimeterPoly.Append(line);

                    }
                    if (!perimeterPoly.TryGetPlane(out platePlane))
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Perimeter Curve is Not Planar. Ensure Curves are Planar");

                    }
                }
                else
                {
                    // Any other curve, such as a NURBS curve, arc or circle, is approximated by
                    // arcs and lines within 0.1 distance and 0.1 radian tolerance, with segment
                    // lengths between 0.025 and 1 in model units.
                    perimeterPoly = perimeterCurve.ToArcsAndLines(tolerance: 0.1, angleToleranceRadians: 0.1, minimumSegmentLength: 0.025, maximumSegmentLength: 1);
                    if (!perimeterPoly.TryGetPlane(out platePlane))
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Perimeter Curve is Not Planar. Ensure Curves are Planar");

                    }
                }


                // Openings are normalized in much the same way, except that a polyline opening is
                // not rebuilt line by line and goes through ToArcsAndLines instead, since it is
                // not a PolyCurve.
                foreach (Curve opening in planarOpeningCurve)
                {


                    if (opening is PolyCurve)
                    {
                        planarOpeningPolyCurve.Add((PolyCurve)opening);


                    }
                    else
                    {
                        planarOpeningPolyCurve.Add(opening.ToArcsAndLines(tolerance: 0.1, angleToleranceRadians: 0.1, minimumSegmentLength: 0.025, maximumSegmentLength: 1));



                    }
                    // Planarity of each opening is only reported, and the opening is still added
                    // to the list either way.
                    if (!opening.IsPlanar())
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Curve is Not Planar. Ensure Curves are Planar");

                    }
                }

                double thickness = 0.01;
                string plateName = "";
                bool isNegativeVolumePlate = false;
                GH_IdeaMaterial gH_IdeaMaterial = null;
                DA.GetData("Thickness", ref thickness);
                DA.GetData("Is Negative", ref isNegativeVolumePlate);
                DA.GetData("Material", ref gH_IdeaMaterial);
                int perimterPositionIndex = 0;
                DA.GetData("Position", ref perimterPositionIndex);
                DA.GetData("Name", ref plateName);


                // Position is cast from the integer input to PerimeterInputPosition, the same enum
                // whose named values were registered for that input.
                RhinoPlate rhinoPlate = new RhinoPlate(
                    perimeterPoly,
                    planarOpeningPolyCurve,
                    platePlane,
                    (RhinoPlate.PerimeterInputPosition)perimterPositionIndex,
                    thickness,
                    gH_IdeaMaterial.Value,
                    "",
                    plateName);
                // The negative-volume wrapper is built from the finished plate, so both branches
                // carry the same geometry and differ only in output type.
                if (isNegativeVolumePlate)
                {

                    DA.SetData(0, new GH_IdeaNegativeVolumePlate(new RhinoNegativeVolumePlate(rhinoPlate)));

                }
                else
                {
                    DA.SetData(0, new GH_IdeaPlate(rhinoPlate));
                }

            }

        }

        protected override Bitmap Icon => VeltaLio.Properties.Resources.plate_add;
        public override Guid ComponentGuid => new Guid("{1aeabd0c-b24c-4b1b-a1f4-1d54b007b923}");


    }
}

/*
 * Turns a closed planar outline and optional opening curves into an IOM cross-section shape
 * defined by outline. The outline is normalised to a PolyCurve by one of three routes: a PolyCurve
 * is used as it is, a polyline is split into line segments, and any other curve is approximated by
 * arcs and lines. The plane is then taken from that curve, and the outline must be closable within
 * 0.001 or the component stops. Openings are converted the same way without closing, a valid Plane
 * input replaces the curve's plane, and a shape is output only when a valid plane results.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using PrideZa.IOM2Rhino.RhinoObjects;
using PrideZa.Plugin;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomShapeByOutline : GH_Component
    {
        public IomShapeByOutline()
          : base("Shape By Outline (IOM)", "ShapeOutline", "Create a cross-section shape by an outline and openings.", "IDEA StatiCa", "  Materials")
        {
        }

        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.secondary;
            }
        }
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("Outline", "J", "Outline curve of the shape. Ensure curve is closed and planar and only contains lines and arcs.", GH_ParamAccess.item);
            pManager.AddCurveParameter("Openings", "O", "List of Openings in the shape. Are only used for concrete cross-sections", GH_ParamAccess.list);
            pManager.AddPlaneParameter("Plane", "P", "[Optional] Plane to project curves onto.", GH_ParamAccess.item);

            // Openings and Plane are optional; only the outline is required.
            pManager[1].Optional = pManager[2].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Shape", "S", "Cross-section shape to pass to a create cross-section component", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Curve outline = null;
            PolyCurve outlinePoly = null;

            List<Curve> openings = new List<Curve>();
            List<PolyCurve> openingsPoly = new List<PolyCurve>();

            if (DA.GetData(0, ref outline))
            {
                DA.GetDataList(1, openings);
                Plane plane = Plane.Unset;                

                if (outline is PolyCurve)
                {
                    outlinePoly = (PolyCurve)outline;
                    // A non-planar outline is reported as an error but processing continues, so a
                    // valid Plane input can still supply the plane.
                    if (!outlinePoly.TryGetPlane(out plane))
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Perimeter Curve is Not Planar. Ensure Curves are Planar");
                    }
                }
                else
                {
                    if (outline is PolylineCurve)
                    {
                        outlinePoly = new PolyCurve();
                        var poly = (PolylineCurve)outline;
                        // A polyline with n points gives n − 1 segments; for example, a closed
                        // rectangle stored as 5 points, with the last equal to the first, yields 4
                        // line segments.
                        for (int i = 0; i < poly.PointCount - 1; i++)
                        {
                            var line = new LineCurve(poly.Point(i), poly.Point(i + 1));
                            outlinePoly.Append(line);
                        }
                        if (!outlinePoly.TryGetPlane(out plane))
                        {
                            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Perimeter Curve is Not Planar. Ensure Curves are Planar");
                        }
                    }
                    else
                    {
                        // The arguments are the tolerance, angle tolerance and minimum and maximum
                        // segment length for the approximation; a null result means it failed, and
                        // nothing is output.
                        outlinePoly = outline.ToArcsAndLines(0.001, 0.1, 0.025, 1);
                        if (outlinePoly == null)
                        {
                            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Perimeter Curve could not be converted to arcs and lines");
                            return;
                        }
                        if (!outlinePoly.TryGetPlane(out plane))
                        {
                            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Perimeter Curve is Not Planar. Ensure Curves are Planar");
                        }
                    }
                    
                }

                // An outline whose ends lie within 0.001 is closed by MakeClosed; a larger gap
                // stops the component with an error and no output.
                if (outlinePoly.IsClosable(0.001))
                {
                    outlinePoly.MakeClosed(0.001);
                }
                else
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Ensure curve is a closed curve");
                    return;
                }


                // Openings get no closure check; a PolyCurve opening is kept as it is, and any
                // other curve is approximated with the same arguments as the outline.
                foreach (Curve curve in openings)
                {
                    if (curve is PolyCurve)
                    {
                        openingsPoly.Add((PolyCurve)curve);
                    }
                    else
                    {
                        openingsPoly.Add(curve.ToArcsAndLines(0.001, 0.1, 0.025, 1));
                    }
                    // Planarity is checked on the original curve and only reported; the converted
                    // opening is kept in the list either way.
                    if (!curve.IsPlanar())
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Curve is Not Planar. Ensure Curves are Planar");
                    }
                }

                Plane cspPlane = Plane.Unset;
                // A valid input plane takes priority over the plane found from the outline; an
                // invalid one is ignored.
                if (DA.GetData(2, ref cspPlane))
                {
                    if (cspPlane.IsValid)
                    {
                        plane = cspPlane;
                    }
                }

                // Without a valid plane the component returns with no output and adds no message
                // beyond any planarity error already reported.
                if (!plane.IsValid)
                {
                    return;
                }

                var outLine = new RhinoCrossSectionShapeByOutline(outlinePoly, openingsPoly, plane);
                DA.SetData(0, new GH_IdeaCrossSectionShape(outLine));
            }

        }
        protected override Bitmap Icon
        {
            get
            {
                return Resources.cross_section_outline;
            }
        }
        public override Guid ComponentGuid
        {
            get { return new Guid("{68a7c2bc-34eb-4cdc-a090-b1164a357b93}"); }
        }
    }
}

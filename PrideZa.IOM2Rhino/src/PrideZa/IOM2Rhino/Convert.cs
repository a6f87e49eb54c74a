/*
 * Converts between SyneLin.OpenModel geometry and RhinoCommon types in both directions, as
 * extension methods. Points and vectors are copied component by component, and curves, planes and
 * planar Breps are built from them. Segments and 1D elements hold references that are resolved
 * through the OpenModel passed in. A local coordinate system becomes a Rhino plane built from the
 * resolved line's end points. 2D outlines are placed on a plane for import and remapped into that
 * plane's space, rounded to six decimals, for export, so a round trip needs the same plane both
 * ways.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SyneLin.OpenModel.Geometry3D;
using Rhino;
using Rhino.Geometry;
using Rhino.Runtime;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Connection;
using Point3d = Rhino.Geometry.Point3d;
using Vector3d = Rhino.Geometry.Vector3d;
using Exception = System.Exception;
using NotImplementedException = System.NotImplementedException;
using System.Runtime.Remoting.Contexts;

namespace PrideZa.IOM2Rhino
{
    /// <summary>
    /// Extension methods that map SyneLin.OpenModel geometry to RhinoCommon types and back;
    /// coordinates are copied as is, with no unit scaling.
    /// </summary>
    public static class Convert
    {
        # region Geometry3D

        internal static Point3d ToRhino(this Point3D pt)
        {
            return new Point3d(pt.X, pt.Y, pt.Z);
        }

        internal static Point3D FromRhino(this Point3d pt, UnitSystem units = UnitSystem.Meters)
        {
            return new Point3D()
            {
                X = pt.X,
                Y = pt.Y,
                Z = pt.Z
            };
        }
        # endregion Geometry3D

        # region Geometry2D

        internal static Point2d ToRhino(this Point2D pt)
        {
            return new Point2d(pt.X, pt.Y);
        }

        internal static Point2D FromRhino(this Point2d pt)
        {
            return new Point2D()
            {
                X = pt.X,
                Y = pt.Y
            };
        }


        # endregion Geometry2D

        # region coordSystem

        internal static Vector3d ToRhino(this Vector3D vector)
        {
            return new Vector3d(vector.X, vector.Y, vector.Z);
        }

        internal static Vector3D FromRhino(this Vector3d vector)
        {
            return new Vector3D()
            {
                X = vector.X,
                Y = vector.Y,
                Z = vector.Z,
            };
        }


        # endregion coordSystem

        # region some example

        /// <summary>
        /// Both end points are stored as references, so each is looked up in the model and cast to
        /// Point3D. The line runs from start to end.
        /// </summary>
        internal static LineCurve ToRhino(this LineSegment3D lineSegment3D, OpenModel model)
        {
            Point3D startPt = model.GetObject(lineSegment3D.StartPoint) as Point3D;
            Point3D endPt = model.GetObject(lineSegment3D.EndPoint) as Point3D;

            return new LineCurve(startPt.ToRhino(), endPt.ToRhino());
        }

        /// <summary>
        /// Resolves the member's segment from the model and builds its line. The local plane then
        /// comes from the segment's coordinate system, with the line's start as origin and its end
        /// giving the direction.
        /// </summary>
        internal static LineCurve ToRhino(this Element1D element1d, OpenModel model, out Plane LCS)
        {
            LineSegment3D segment = model.GetObject(element1d.Segment) as LineSegment3D;
            LineCurve line = ToRhino(segment, model);
            LCS = segment.LocalCoordinateSystem.ToRhino(line.PointAtStart, line.PointAtEnd);
            return line;
        }

        /// <summary>
        /// Same result as the Element1D overload, for a segment that is already resolved.
        /// </summary>
        internal static LineCurve ToRhino(this LineSegment3D segment, OpenModel model, out Plane LCS)
        {
            LineCurve line = ToRhino(segment, model);
            LCS = segment.LocalCoordinateSystem.ToRhino(line.PointAtStart, line.PointAtEnd);
            return line;
        }

        /// <summary>
        /// The plane's origin is always ptA, and ptB is read only in the Z-up case. A
        /// coordinate-system type matched by none of the branches leaves the result as Plane.Unset.
        /// </summary>
        internal static Plane ToRhino(this CoordSystem coordSystem, Point3d ptA, Point3d ptB)
        {
            Plane plane = Plane.Unset;
            if (coordSystem is CoordSystemByPoint coordSystemByPoint)
            {
                throw new NotImplementedException("CoordSystemByPoint not Implemented");
            }
            else if (coordSystem is CoordSystemByVector coordSystemByVector)
            {
                // The stored X and Y vectors set the axes. RhinoCommon makes Y perpendicular to X
                // and takes the normal as X cross Y.
                plane = new Plane(ptA, coordSystemByVector.VecX.ToRhino(), coordSystemByVector.VecY.ToRhino());
            }
            else if (coordSystem is CoordSystemByZup coordSystemByZup)
            {
                // X runs along the member from ptA to ptB, and Y starts as world Z (ptZ minus ptA
                // is (0,0,1)), so local Y points up. For a member from (0,0,0) to (5,0,0), X is
                // (5,0,0), Y is (0,0,1) and the normal X×Y is (0,-1,0).
                Vector3d vecX = new Vector3d(ptB) - new Vector3d(ptA);
                Point3d ptZ = new Point3d(ptA.X, ptA.Y, ptA.Z + 1);
                Vector3d vecY = new Vector3d(ptZ - ptA);
                plane = new Plane(ptA, vecX, vecY);
            }
            return plane;
        }

        /// <summary>
        /// Only the plane's three unit axes are kept. The plane's origin is not carried into the
        /// coordinate system.
        /// </summary>
        internal static CoordSystemByVector FromRhino(this Plane plane)
        {
            return new CoordSystemByVector()
            {
                VecX = plane.XAxis.FromRhino(),
                VecY = plane.YAxis.FromRhino(),
                VecZ = plane.ZAxis.FromRhino()
            };
        }

        # endregion some example

        internal static Line ToRhinoOnPlane(this LineSegment2D lineSegment2D, Plane plane)
        {
            return new Line();
        }


        /// <summary>
        /// The origin and the X and Y directions define the plane, and its normal follows as X
        /// cross Y.
        /// </summary>
        internal static Plane ToRhino(this Point3D pt, Vector3D vectorX, Vector3D vectorY, Vector3D vectorZ)
        {
            Point3d _pt = pt.ToRhino();
            Vector3d _vectorX = vectorX.ToRhino();
            Vector3d _vectorY = vectorY.ToRhino();


            return new Plane(_pt, _vectorX, _vectorY);
        }

        /// <summary>
        /// Only a normal is given, so RhinoCommon chooses the in-plane X and Y axes itself.
        /// </summary>
        internal static Plane ToRhino(this Point3D pt, Vector3D normal)
        {
            Point3d _pt = pt.ToRhino();
            Vector3d vector = normal.ToRhino();
            return new Plane(_pt, vector);
        }

        /// <summary>
        /// The outline is placed on the plane and made into a planar Brep with a 1E-3 tolerance,
        /// and the first result is kept. Each opening is then added to face 0 as an inner loop.
        /// </summary>
        internal static Brep ToRhino(this Region2D region, Plane placementPlane)
        {
            Curve outline = region.Outline.ToRhino(placementPlane);
            Brep _brep = Brep.CreatePlanarBreps(outline, 1E-3)[0];

            foreach (var opening in region.Openings)
            {
                _brep.Loops.AddPlanarFaceLoop(0, BrepLoopType.Inner, new Curve[] { opening.ToRhino(placementPlane) });
            }
            
            return _brep;
        }

        /// <summary>
        /// Each 2D point (x, y) lands at plane origin + x·XAxis + y·YAxis. A segment stores only
        /// its end, plus a through point for an arc, so each one starts at prevPt, the end of the
        /// segment before it.
        /// </summary>
        internal static PolyCurve ToRhino(this PolyLine2D outline, Plane placementPlane)
        {
            PolyCurve polyCurve = new PolyCurve();
            Point2d ptStrt2D = outline.StartPoint.ToRhino();
            Point3d start = placementPlane.PointAt(ptStrt2D.X, ptStrt2D.Y);
            Point3d prevPt = start;

            foreach (var segment in outline.Segments)
            {
                if (segment is ArcSegment2D arcSegment)
                {
                    Point2d midPpt2D = arcSegment.Point.ToRhino();
                    Point2d endPt2D = arcSegment.EndPoint.ToRhino();

                    Point3d midPpt = placementPlane.PointAt(midPpt2D.X, midPpt2D.Y);
                    Point3d endPt = placementPlane.PointAt(endPt2D.X, endPt2D.Y);
                    // Three-point arc from the previous end, through the segment's Point, to its
                    // end.
                    Arc rhinoArc = new Arc(prevPt, midPpt, endPt);
                    polyCurve.AppendSegment(new ArcCurve(rhinoArc));

                    prevPt = new Point3d(endPt);
                }
                else if (segment is LineSegment2D lineSegment)
                {
                    Point2d endPt2D = lineSegment.EndPoint.ToRhino();

                    Point3d endPt = placementPlane.PointAt(endPt2D.X, endPt2D.Y);
                    Line rhinoLine = new Line(prevPt, endPt);
                    polyCurve.AppendSegment(new LineCurve(rhinoLine));

                    prevPt = new Point3d(endPt);
                }
                else
                {
                    throw new Exception("Outline segment type not implemented");
                }

            }

            // the last segment in Region2D is not closed
            if (polyCurve.IsClosable(1E-3))
            {
                // The gap between the last end and the start is within 1E-3, so MakeClosed joins
                // the two.
                polyCurve.MakeClosed(1E-3);
            }
            else
            {
                // For a square given as start (0,0) with lines to (1,0), (1,1) and (0,1), the gap
                // is 1. A fourth line from (0,1) back to (0,0) is therefore appended.
                Line rhinolastSegment = new Line(prevPt, start);
                polyCurve.AppendSegment(new LineCurve(rhinolastSegment));
            }
            

            return polyCurve;
        }

        /// <summary>
        /// Reverses the PolyCurve import: the start point, then each segment's end, is remapped
        /// into the plane's 2D space. Nesting is removed first so that each SegmentCurve is a
        /// single line, arc or polyline. Arcs are tested first, so any segment that fits an arc in
        /// the plane within 1E-6 is written as an arc.
        /// </summary>
        internal static PolyLine2D FromRhino(this PolyCurve polyCurve, Plane plane)
        {
            PolyLine2D polyLine2D = new PolyLine2D();
            polyLine2D.StartPoint = polyCurve.PointAtStart.FromRhino(plane);

            PolyCurve temp = polyCurve;
            temp.RemoveNesting();
            temp.Explode();

            int segmentCount = temp.SegmentCount;
            for (int i = 0; i < segmentCount; i++)
            {
                Curve segment = temp.SegmentCurve(i);
                if (segment.TryGetArc(plane, out Arc arc, 1E-6))
                {
                    // A circle ends where it starts, which an arc through its points can't: it is
                    // written as its two halves.
                    Circle circle = new Circle(arc.Plane, arc.Radius);
                    // Midpoint of the angle domain, used to split a closed circle. For a domain
                    // from 0 to 2π it is π.
                    double half = arc.AngleDomain.ParameterAt(0.5);
                    // An arc whose ends are more than 1E-6 apart is kept whole.
                    var arcs = arc.StartPoint.DistanceTo(arc.EndPoint) > 1E-6 ? new[] { arc }
                        : new[] { new Arc(circle, new Interval(arc.AngleDomain.T0, half)), new Arc(circle, new Interval(half, arc.AngleDomain.T1)) };
                    foreach (Arc part in arcs)
                    {
                        ArcSegment2D arcSegment2D = new ArcSegment2D();
                        // ArcSegment2D stores a point on the arc and the arc's end. Its start is
                        // the previous segment's end.
                        arcSegment2D.Point = part.MidPoint.FromRhino(plane);
                        arcSegment2D.EndPoint = part.EndPoint.FromRhino(plane);
                        polyLine2D.Segments.Add(arcSegment2D);
                    }
                }
                else if (segment.IsPolyline())
                {
                    segment.TryGetPolyline(out Polyline polyline);

                    // The first vertex is the previous segment's end and is already in the
                    // outline. Only the vertices after it become line segments.
                    bool first = true;
                    foreach (Point3d pt3d in polyline)
                    {
                        if (first)
                        {
                            first = false;
                            continue;
                        }
                            
                        LineSegment2D lineSegment2D = new LineSegment2D();
                        lineSegment2D.EndPoint = pt3d.FromRhino(plane);
                        polyLine2D.Segments.Add(lineSegment2D);
                    }
                }
                else if (segment.IsLinear(1E-6))
                {
                    LineSegment2D lineSegment2D = new LineSegment2D();
                    lineSegment2D.EndPoint = segment.PointAtEnd.FromRhino(plane);
                    polyLine2D.Segments.Add(lineSegment2D);
                }
                else
                {
                    // Any segment type other than arc, polyline or line is added to the active
                    // document in red, and the conversion then stops with an exception.
                    RhinoDoc.ActiveDoc.Objects.AddCurve(temp, new Rhino.DocObjects.ObjectAttributes
                    {
                        ObjectColor = System.Drawing.Color.Red
                    });
                    throw new NotImplementedException("Only Line and Arc Geometry is Possible in IOM.");
                }
            }
            return polyLine2D;       
        }

        /// <summary>
        /// RemapToPlaneSpace gives the point's coordinates along the plane's X and Y axes, and its
        /// height off the plane is dropped. Both values are rounded to 6 decimals, so 1.23456789
        /// becomes 1.234568.
        /// </summary>
        internal static Point2D FromRhino(this Point3d pt3, Plane plane)
        {
            var point2d = new Point2D();
            Point3d pt;
            plane.RemapToPlaneSpace(pt3, out pt);
            point2d.X = System.Math.Round(pt.X, 6);
            point2d.Y = System.Math.Round(pt.Y, 6);
            return point2d;
        }

        /// <summary>
        /// The outline and every opening are remapped into the same plane, so they share one 2D
        /// space.
        /// </summary>
        internal static Region2D FromRhino(this PolyCurve polyCurve, List<PolyCurve> openings, Plane plane)
        {
            Region2D region2D = new Region2D();
            region2D.Outline = polyCurve.FromRhino(plane);

            foreach (PolyCurve opening in openings)
            {
                region2D.Openings.Add(opening.FromRhino(plane));
            }

            return region2D;
        }

        /// <summary>
        /// The plate's origin and axes give the placement plane, which is returned through plane.
        /// The plate's Region2D geometry is built on that plane.
        /// </summary>
        internal static Brep ToRhino(this PlateData plate, out Plane plane)
        {
            plane = plate.Origin.ToRhino(plate.AxisX, plate.AxisY, plate.AxisZ);

            Brep brep = ToRhino(plate.Geometry, plane);

            return brep;
        }

        #region grid
        /// <summary>
        /// Positions are copied into the list as given. The plane built from the grid's origin and
        /// axes is returned separately and is not applied to them.
        /// </summary>
        internal static List<Point3d> ToRhino(this BoltGrid boltGrid, out Plane plane)
        {
            List <Point3d> grid = new List<Point3d>();
            plane = boltGrid.Origin.ToRhino(boltGrid.AxisX, boltGrid.AxisY, boltGrid.AxisZ);
            foreach (var position in boltGrid.Positions)
            {
                grid.Add(new Point3d(position.X, position.Y, position.Z));
            }
            return grid;
        }

        internal static List<Point3d> ToRhino(this AnchorGrid anchorGrid, out Plane plane)
        {
            List<Point3d> grid = new List<Point3d>();
            plane = anchorGrid.Origin.ToRhino(anchorGrid.AxisX, anchorGrid.AxisY, anchorGrid.AxisZ);
            foreach (var position in anchorGrid.Positions)
            {
                grid.Add(new Point3d(position.X, position.Y, position.Z));
            }
            return grid;
        }

        internal static List<Point3d> ToRhino(this PinGrid pinGrid, out Plane plane)
        {
            List<Point3d> grid = new List<Point3d>();
            plane = pinGrid.Origin.ToRhino(pinGrid.AxisX, pinGrid.AxisY, pinGrid.AxisZ);
            foreach (var position in pinGrid.Positions)
            {
                grid.Add(new Point3d(position.X, position.Y, position.Z));
            }
            return grid;
        }

        /// <summary>
        /// Same result as the bolt, anchor and pin overloads. A grid whose static type is
        /// FastenerGridBase binds to this overload.
        /// </summary>
        internal static List<Point3d> ToRhino(this FastenerGridBase grid, out Plane plane)
        {
            List < Point3d > _grid = new List<Point3d>();
            plane = grid.Origin.ToRhino(grid.AxisX, grid.AxisY, grid.AxisZ);
            foreach (var position in grid.Positions)
            {
                _grid.Add(new Point3d(position.X, position.Y, position.Z));
            }

            return _grid;
        }
        #endregion grid

        #region weld

        /// <summary>
        /// A weld becomes the straight line from its start point to its end point.
        /// </summary>
        internal static LineCurve ToRhino(this WeldData weld)
        {
            return new LineCurve(weld.Start.ToRhino(), weld.End.ToRhino());
        }

        #endregion weld

    }
}

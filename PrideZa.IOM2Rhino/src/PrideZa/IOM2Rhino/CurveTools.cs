/*
 * Flattens a polycurve onto a plane by exploding it into segments, projecting each one and
 * appending them to a new polycurve that is then closed within a tolerance. ValidateOutline runs
 * this with a 0.01 tolerance, and TranslateCurve moves a duplicate so the input curve stays
 * unchanged.
 */
using Rhino.Geometry;
using System;

namespace PrideZa.IOM2Rhino
{
    public static class CurveTools
    {
        public static PolyCurve ProjectPolyCurveToPlane(PolyCurve polyCurve, Plane plane, double tolerance = 0.001)
        {
            var curves = polyCurve.Explode();
            PolyCurve resultPolyCurve = new PolyCurve();

            for (int i = 0; i < curves.Length; i++)
            {
                var projCurve =  Curve.ProjectToPlane(curves[i], plane);

                resultPolyCurve.AppendSegment(projCurve);
            }

            // Closing moves the end point onto the start only when their gap is within tolerance;
            // the result is not checked.
            resultPolyCurve.MakeClosed(tolerance);

            return resultPolyCurve;
        }

        public static PolyCurve ValidateOutline(Plane basePlane, PolyCurve inputCurve)
        {
            var valCurve = ProjectPolyCurveToPlane(inputCurve, basePlane, 0.01);

            if (valCurve is null)
                throw new Exception("Unable to project plate input curve to base plane");

            return valCurve;
        }

        public static PolyCurve TranslateCurve(PolyCurve curve, Point3d toPoint)
        {
            // The point is used as a vector from the world origin: toPoint (5,0,0) moves every
            // vertex 5 units in X, wherever the curve starts.
            Transform transform = Transform.Translation(toPoint.X, toPoint.Y, toPoint.Z);

            PolyCurve translatedCurve = curve.Duplicate() as PolyCurve;
            if (translatedCurve == null)
            {
                throw new InvalidOperationException("Failed to duplicate the curve.");
            }

            translatedCurve.Transform(transform);

            return translatedCurve;
        }
    }
}

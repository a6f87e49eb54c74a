/*
 * Converts lengths, points, plane origins and polycurves between the active Rhino document's model
 * units and meters. UnitConverter does the work by taking a multiplier from RhinoMath.UnitScale
 * for the two unit systems, and RhinoUnitHelper only holds which units to use and passes them on.
 * For example, with millimeters as model units, ConvertToSI(2500) gives 2500 × 0.001 = 2.5, and
 * ConvertFromSI(2.5) gives 2500.
 */
using Rhino;
using Rhino.Geometry;

namespace PrideZa.IOM2Rhino
{
    public class RhinoUnitHelper
    {
        private static RhinoUnitHelper _instance;
        private UnitSystem _currentUnits;

        private RhinoUnitHelper()
        {
            // The active document is read when the helper is built, so a later change of the
            // document's units reaches only helpers made after it.
            _currentUnits = RhinoDoc.ActiveDoc.ModelUnitSystem;
        }

        public static RhinoUnitHelper Instance
        {
            get
            {
                // Each read builds a new helper from the active document's current units, so a
                // value set through CurrentUnits applies only to the object that was returned.
                _instance = new RhinoUnitHelper();
                return _instance;
            }
        }

        /// <summary>
        /// Current units is set to current Rhino active document units.
        /// </summary>
        public UnitSystem CurrentUnits
        {
            get { return _currentUnits; }
            set { _currentUnits = value; }
        }

        public double ConvertToSI(double value)
        {
            return UnitConverter.ConvertToSI(value, _currentUnits);
        }

        public double ConvertFromSI(double value)
        {
            return UnitConverter.ConvertFromSI(value, _currentUnits);
        }

        public Point3d ConvertToSI(Point3d point)
        {
            return UnitConverter.ConvertToSI(point, _currentUnits);
        }

        public Point3d ConvertFromSI(Point3d point)
        {
            return UnitConverter.ConvertFromSI(point, _currentUnits);
        }

        public Plane ConvertToSI(Plane plane)
        {
            return UnitConverter.ConvertToSI(plane, _currentUnits);
        }

        public Plane ConvertFromSI(Plane plane)
        {
            return UnitConverter.ConvertFromSI(plane, _currentUnits);
        }

        public PolyCurve ConvertToSI(PolyCurve polyCurve)
        {
            return UnitConverter.ConvertToSI(polyCurve, _currentUnits);
        }

        public PolyCurve ConvertFromSI(PolyCurve polyCurve)
        {
            return UnitConverter.ConvertFromSI(polyCurve, _currentUnits);
        }
    }

    public static class UnitConverter
    {
        public static double ConvertToSI(double value, UnitSystem fromUnit)
        {
            // UnitScale(from, Meters) is the factor that turns one unit of the source system into
            // meters, for example 0.3048 for feet.
            double scaleFactor = RhinoMath.UnitScale(fromUnit, UnitSystem.Meters);
            return value * scaleFactor;
        }

        public static double ConvertFromSI(double value, UnitSystem toUnit)
        {
            // This is the inverse multiplier, for example 1000 for millimeters, so ConvertToSI
            // followed by ConvertFromSI gives back the starting value up to rounding.
            double scaleFactor = RhinoMath.UnitScale(UnitSystem.Meters, toUnit);
            return value * scaleFactor;
        }

        public static Point3d ConvertToSI(Point3d point, UnitSystem fromUnit)
        {
            double scaleFactor = RhinoMath.UnitScale(fromUnit, UnitSystem.Meters);
            return new Point3d(point.X * scaleFactor, point.Y * scaleFactor, point.Z * scaleFactor);
        }

        public static Point3d ConvertFromSI(Point3d point, UnitSystem toUnit)
        {
            double scaleFactor = RhinoMath.UnitScale(UnitSystem.Meters, toUnit);
            return new Point3d(point.X * scaleFactor, point.Y * scaleFactor, point.Z * scaleFactor);
        }

        public static Plane ConvertToSI(Plane plane, UnitSystem fromUnit)
        {
            double scaleFactor = RhinoMath.UnitScale(fromUnit, UnitSystem.Meters);
            // Only the origin is scaled. The axes are direction vectors and keep their length, so
            // the plane's orientation is unchanged.
            return new Plane(new Point3d(plane.Origin.X * scaleFactor, plane.Origin.Y * scaleFactor, plane.Origin.Z * scaleFactor), plane.XAxis, plane.YAxis);
        }

        public static Plane ConvertFromSI(Plane plane, UnitSystem toUnit)
        {
            double scaleFactor = RhinoMath.UnitScale(UnitSystem.Meters, toUnit);
            return new Plane(new Point3d(plane.Origin.X * scaleFactor, plane.Origin.Y * scaleFactor, plane.Origin.Z * scaleFactor), plane.XAxis, plane.YAxis);
        }

        public static PolyCurve ConvertToSI(PolyCurve polyCurve, UnitSystem fromUnit)
        {
            double scaleFactor = RhinoMath.UnitScale(fromUnit, UnitSystem.Meters);
            // Scaling happens on a duplicate, so the caller's curve is left as it is.
            PolyCurve scaledPolyCurve = polyCurve.DuplicatePolyCurve();
            // Scaling is about the world origin, so position scales along with size: a segment
            // from (1000,0,0) to (2000,0,0) mm ends up from (1,0,0) to (2,0,0) m.
            Transform scaleTransform = Transform.Scale(Point3d.Origin, scaleFactor);
            scaledPolyCurve.Transform(scaleTransform);
            return scaledPolyCurve;
        }

        public static PolyCurve ConvertFromSI(PolyCurve polyCurve, UnitSystem toUnit)
        {
            double scaleFactor = RhinoMath.UnitScale(UnitSystem.Meters, toUnit);
            PolyCurve scaledPolyCurve = polyCurve.DuplicatePolyCurve();
            Transform scaleTransform = Transform.Scale(Point3d.Origin, scaleFactor);
            scaledPolyCurve.Transform(scaleTransform);
            return scaledPolyCurve;
        }
    }
}

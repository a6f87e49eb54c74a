// Stand-in for the CAD host's geometry value types (Rhino.Geometry): points, vectors, planes,
// lines, intervals, transforms, bounding boxes, circles, arcs, rectangles and polylines, with only
// the members the project calls. They do their arithmetic for real.
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino.Collections;

namespace Rhino.Geometry
{
    public struct Point2d
    {
        public Point2d(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
    }

    public struct Point3d : IEquatable<Point3d>
    {
        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Point3d(Point3d point) : this(point.X, point.Y, point.Z) { }
        public Point3d(Vector3d vector) : this(vector.X, vector.Y, vector.Z) { }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public static Point3d Origin => new Point3d(0, 0, 0);
        public static Point3d Unset => new Point3d(RhinoMath.UnsetValue, RhinoMath.UnsetValue, RhinoMath.UnsetValue);
        public bool IsValid => RhinoMath.IsValidDouble(X) && RhinoMath.IsValidDouble(Y) && RhinoMath.IsValidDouble(Z);

        public double DistanceTo(Point3d other) => (this - other).Length;

        public void Transform(Transform xform) => this = xform * this;

        public static Point3d operator +(Point3d p, Vector3d v) => new Point3d(p.X + v.X, p.Y + v.Y, p.Z + v.Z);
        public static Point3d operator -(Point3d p, Vector3d v) => new Point3d(p.X - v.X, p.Y - v.Y, p.Z - v.Z);
        public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static bool operator ==(Point3d a, Point3d b) => a.Equals(b);
        public static bool operator !=(Point3d a, Point3d b) => !a.Equals(b);

        public bool Equals(Point3d other) => X == other.X && Y == other.Y && Z == other.Z;
        public override bool Equals(object obj) => obj is Point3d p && Equals(p);
        public override int GetHashCode() => (X, Y, Z).GetHashCode();
        public override string ToString() => FormattableString.Invariant($"{X},{Y},{Z}");
    }

    public struct Vector3d
    {
        public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Vector3d(Point3d point) : this(point.X, point.Y, point.Z) { }
        public Vector3d(Vector3d vector) : this(vector.X, vector.Y, vector.Z) { }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public static Vector3d XAxis => new Vector3d(1, 0, 0);
        public static Vector3d YAxis => new Vector3d(0, 1, 0);
        public static Vector3d ZAxis => new Vector3d(0, 0, 1);
        public static Vector3d Unset => new Vector3d(RhinoMath.UnsetValue, RhinoMath.UnsetValue, RhinoMath.UnsetValue);

        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);
        public bool IsValid => RhinoMath.IsValidDouble(X) && RhinoMath.IsValidDouble(Y) && RhinoMath.IsValidDouble(Z);

        /// <summary>Scales the vector to length 1; a zero or unset vector stays as it is and gives false.</summary>
        public bool Unitize()
        {
            double length = Length;
            if (!IsValid || length <= RhinoMath.ZeroTolerance) return false;
            this = this / length;
            return true;
        }

        /// <summary>1 when parallel, -1 when antiparallel, 0 otherwise (angle tolerance in radians).</summary>
        public int IsParallelTo(Vector3d other, double angleTolerance)
        {
            double la = Length, lb = other.Length;
            if (la <= RhinoMath.ZeroTolerance || lb <= RhinoMath.ZeroTolerance) return 0;
            double cos = Multiply(this, other) / (la * lb);
            double limit = Math.Cos(angleTolerance);
            return cos >= limit ? 1 : cos <= -limit ? -1 : 0;
        }

        public static double Multiply(Vector3d a, Vector3d b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        public static Vector3d Multiply(double t, Vector3d v) => v * t;
        public static Vector3d CrossProduct(Vector3d a, Vector3d b) =>
            new Vector3d(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);

        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3d operator -(Vector3d a, Vector3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector3d operator -(Vector3d v) => new Vector3d(-v.X, -v.Y, -v.Z);
        public static Vector3d operator *(Vector3d v, double t) => new Vector3d(v.X * t, v.Y * t, v.Z * t);
        public static double operator *(Vector3d a, Vector3d b) => Multiply(a, b);
        public static Vector3d operator /(Vector3d v, double t) => new Vector3d(v.X / t, v.Y / t, v.Z / t);

        internal static Vector3d Unit(Vector3d v) { v.Unitize(); return v; }

        /// <summary>A unit vector perpendicular to v.</summary>
        internal static Vector3d Perpendicular(Vector3d v) =>
            Unit(Math.Abs(v.Z) < 0.9 * v.Length ? CrossProduct(ZAxis, v) : CrossProduct(v, XAxis));
    }

    /// <summary>An origin with three orthonormal axes.</summary>
    public struct Plane
    {
        /// <summary>X follows xDirection; Y is the part of yDirection square to it; Z = X x Y.</summary>
        public Plane(Point3d origin, Vector3d xDirection, Vector3d yDirection)
        {
            Origin = origin;
            XAxis = Vector3d.Unit(xDirection);
            ZAxis = Vector3d.Unit(Vector3d.CrossProduct(xDirection, yDirection));
            YAxis = Vector3d.CrossProduct(ZAxis, XAxis);
        }

        public Plane(Point3d origin, Vector3d normal)
        {
            Origin = origin;
            ZAxis = Vector3d.Unit(normal);
            XAxis = Vector3d.Perpendicular(ZAxis);
            YAxis = Vector3d.CrossProduct(ZAxis, XAxis);
        }

        public Plane(Plane other) : this() { this = other; }

        public Point3d Origin { get; set; }
        public Vector3d XAxis { get; set; }
        public Vector3d YAxis { get; set; }
        public Vector3d ZAxis { get; set; }
        public Vector3d Normal => ZAxis;

        public static Plane WorldXY => new Plane(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis);
        public static Plane Unset => new Plane { Origin = Point3d.Unset, XAxis = Vector3d.Unset, YAxis = Vector3d.Unset, ZAxis = Vector3d.Unset };

        public bool IsValid => Origin.IsValid && XAxis.IsValid && YAxis.IsValid && ZAxis.IsValid
            && Math.Abs(ZAxis.Length - 1) < RhinoMath.SqrtEpsilon && Math.Abs(XAxis * YAxis) < RhinoMath.SqrtEpsilon;

        public Point3d PointAt(double u, double v) => Origin + XAxis * u + YAxis * v;

        /// <summary>Gives the point's coordinates along the plane's axes.</summary>
        public bool RemapToPlaneSpace(Point3d point, out Point3d planePoint)
        {
            Vector3d d = point - Origin;
            planePoint = new Point3d(d * XAxis, d * YAxis, d * ZAxis);
            return IsValid;
        }

        public Point3d ClosestPoint(Point3d point) => point - ZAxis * ((point - Origin) * ZAxis);

        internal double DistanceTo(Point3d point) => (point - Origin) * ZAxis;

        /// <summary>Swaps X and Y, which turns Z over.</summary>
        public void Flip()
        {
            (XAxis, YAxis) = (YAxis, XAxis);
            ZAxis = -ZAxis;
        }
    }

    public struct Line
    {
        public Line(Point3d from, Point3d to) { From = from; To = to; }
        public Point3d From { get; set; }
        public Point3d To { get; set; }
        public Vector3d Direction => To - From;
        public double Length => Direction.Length;
    }

    public struct Interval
    {
        public Interval(double t0, double t1) { T0 = t0; T1 = t1; }
        public double T0 { get; set; }
        public double T1 { get; set; }
        public double Length => T1 - T0;
        public double ParameterAt(double normalized) => T0 + normalized * (T1 - T0);
    }

    /// <summary>A 4x4 affine transformation of homogeneous coordinates.</summary>
    public struct Transform
    {
        // null stands for the identity; a write copies the array first, so copies stay apart
        private double[,] _m;

        internal double this[int row, int column]
        {
            get => _m?[row, column] ?? (row == column ? 1 : 0);
            set
            {
                var m = new double[4, 4];
                for (int r = 0; r < 4; r++)
                    for (int c = 0; c < 4; c++)
                        m[r, c] = this[r, c];
                m[row, column] = value;
                _m = m;
            }
        }

        /// <summary>
        /// A default Transform is the identity in this stub, unlike RhinoCommon, where a default
        /// Transform has every entry zero and the identity comes only from Transform.Identity.
        /// </summary>
        internal static Transform Identity => new Transform();

        public static Transform Translation(double dx, double dy, double dz)
        {
            var t = Identity;
            t[0, 3] = dx; t[1, 3] = dy; t[2, 3] = dz;
            return t;
        }

        public static Transform Scale(Point3d anchor, double scaleFactor)
        {
            var t = Identity;
            for (int i = 0; i < 3; i++) t[i, i] = scaleFactor;
            t[0, 3] = anchor.X * (1 - scaleFactor); t[1, 3] = anchor.Y * (1 - scaleFactor); t[2, 3] = anchor.Z * (1 - scaleFactor);
            return t;
        }

        /// <summary>Maps the axes and origin of one plane onto those of the other.</summary>
        public static Transform PlaneToPlane(Plane from, Plane to)
        {
            // to-axes times (from-axes transposed), then the origins
            var t = Identity;
            Vector3d[] f = { from.XAxis, from.YAxis, from.ZAxis }, g = { to.XAxis, to.YAxis, to.ZAxis };
            for (int r = 0; r < 3; r++)
                for (int c = 0; c < 3; c++)
                    t[r, c] = Enumerable.Range(0, 3).Sum(k => Get(g[k], r) * Get(f[k], c));
            Point3d moved = t * from.Origin;
            t[0, 3] = to.Origin.X - moved.X; t[1, 3] = to.Origin.Y - moved.Y; t[2, 3] = to.Origin.Z - moved.Z;
            return t;
        }

        private static double Get(Vector3d v, int i) => i == 0 ? v.X : i == 1 ? v.Y : v.Z;

        public static Point3d operator *(Transform t, Point3d p)
        {
            double w = t[3, 0] * p.X + t[3, 1] * p.Y + t[3, 2] * p.Z + t[3, 3];
            return new Point3d(
                (t[0, 0] * p.X + t[0, 1] * p.Y + t[0, 2] * p.Z + t[0, 3]) / w,
                (t[1, 0] * p.X + t[1, 1] * p.Y + t[1, 2] * p.Z + t[1, 3]) / w,
                (t[2, 0] * p.X + t[2, 1] * p.Y + t[2, 2] * p.Z + t[2, 3]) / w);
        }

        public static Vector3d operator *(Transform t, Vector3d v) => new Vector3d(
            t[0, 0] * v.X + t[0, 1] * v.Y + t[0, 2] * v.Z,
            t[1, 0] * v.X + t[1, 1] * v.Y + t[1, 2] * v.Z,
            t[2, 0] * v.X + t[2, 1] * v.Y + t[2, 2] * v.Z);
    }

    public struct BoundingBox
    {
        public BoundingBox(Point3d min, Point3d max) { Min = min; Max = max; }

        /// <summary>The box around the points; Unset when there are none.</summary>
        public BoundingBox(IEnumerable<Point3d> points) : this(Point3d.Unset, Point3d.Unset)
        {
            foreach (var p in points) Union(p);
        }

        public Point3d Min { get; set; }
        public Point3d Max { get; set; }

        public static BoundingBox Unset => new BoundingBox(Point3d.Unset, Point3d.Unset);
        public static BoundingBox Empty => new BoundingBox(new Point3d(1, 0, 0), new Point3d(-1, 0, 0));

        public bool IsValid => Min.IsValid && Max.IsValid && Min.X <= Max.X && Min.Y <= Max.Y && Min.Z <= Max.Z;

        internal void Union(Point3d point)
        {
            if (!point.IsValid) return;
            if (!IsValid) { Min = Max = point; return; }
            Min = new Point3d(Math.Min(Min.X, point.X), Math.Min(Min.Y, point.Y), Math.Min(Min.Z, point.Z));
            Max = new Point3d(Math.Max(Max.X, point.X), Math.Max(Max.Y, point.Y), Math.Max(Max.Z, point.Z));
        }

        /// <summary>Grows the box to hold the other one; an invalid box adds nothing.</summary>
        public void Union(BoundingBox other)
        {
            if (!other.IsValid) return;
            Union(other.Min);
            Union(other.Max);
        }

        /// <summary>Orders each coordinate pair so that Min holds the smaller values.</summary>
        public bool MakeValid()
        {
            if (!Min.IsValid || !Max.IsValid) return false;
            Point3d a = Min, b = Max;
            Min = new Point3d(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Min(a.Z, b.Z));
            Max = new Point3d(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y), Math.Max(a.Z, b.Z));
            return true;
        }
    }

    public struct Circle
    {
        public Circle(Plane plane, double radius) { Plane = plane; Radius = radius; }
        public Circle(Point3d center, double radius) : this(new Plane(center, Vector3d.XAxis, Vector3d.YAxis), radius) { }

        /// <summary>A circle in the orientation of the plane, about the given centre.</summary>
        public Circle(Plane plane, Point3d center, double radius) : this(plane, radius)
        {
            var p = plane;
            p.Origin = center;
            Plane = p;
        }

        public Plane Plane { get; set; }
        public double Radius { get; set; }

        /// <summary>
        /// Only the plane is moved and re-unitized here, and the radius is kept, so a scaling
        /// transform leaves the circle's size unchanged; in RhinoCommon, transforming a circle
        /// scales its radius as well.
        /// </summary>
        public bool Transform(Transform xform)
        {
            Plane = new Plane(xform * Plane.Origin, xform * Plane.XAxis, xform * Plane.YAxis);
            return true;
        }

        internal Point3d PointAt(double angle) => Plane.PointAt(Radius * Math.Cos(angle), Radius * Math.Sin(angle));
    }

    /// <summary>A part of a circle, swept from AngleDomain.T0 to T1 (radians) about the plane's Z axis.</summary>
    public struct Arc
    {
        public Arc(Circle circle, Interval angleIntervalRadians) { Plane = circle.Plane; Radius = circle.Radius; AngleDomain = angleIntervalRadians; }

        /// <summary>The arc from start through point to end.</summary>
        public Arc(Point3d start, Point3d point, Point3d end) : this()
        {
            // circumcentre: start + (|v|^2 (n x u) + |u|^2 (v x n)) / (2 |n|^2), n = u x v
            Vector3d u = point - start, v = end - start, n = Vector3d.CrossProduct(u, v);
            double n2 = n * n;
            if (n2 <= RhinoMath.ZeroTolerance * RhinoMath.ZeroTolerance)
            {
                Plane = Plane.Unset; Radius = RhinoMath.UnsetValue; AngleDomain = new Interval(0, 0);
                return;
            }
            Point3d center = start + (Vector3d.CrossProduct(n, u) * (v * v) + Vector3d.CrossProduct(v, n) * (u * u)) / (2 * n2);
            Plane = new Plane(center, start - center, Vector3d.CrossProduct(n, start - center));
            Radius = (start - center).Length;
            AngleDomain = new Interval(0, AngleOf(end));
        }

        public Plane Plane { get; set; }
        public double Radius { get; set; }
        public Interval AngleDomain { get; set; }

        /// <summary>
        /// Any nonzero sweep counts as valid in this stub, including a decreasing angle domain;
        /// RhinoCommon also requires the domain to be increasing and no longer than a full turn.
        /// </summary>
        public bool IsValid => Plane.IsValid && Radius > 0 && AngleDomain.Length != 0;
        internal double Angle => AngleDomain.Length;
        internal Point3d PointAt(double angle) => new Circle(Plane, Radius).PointAt(angle);
        public Point3d StartPoint => PointAt(AngleDomain.T0);
        public Point3d MidPoint => PointAt(AngleDomain.ParameterAt(0.5));
        public Point3d EndPoint => PointAt(AngleDomain.T1);

        /// <summary>The angle of a point about the plane, in (0, 2 pi].</summary>
        internal double AngleOf(Point3d point)
        {
            Plane.RemapToPlaneSpace(point, out Point3d local);
            double a = Math.Atan2(local.Y, local.X);
            return a <= RhinoMath.SqrtEpsilon ? a + 2 * Math.PI : a;
        }
    }

    public struct Rectangle3d
    {
        public Rectangle3d(Plane plane, Interval x, Interval y) { Plane = plane; X = x; Y = y; }
        public Plane Plane { get; set; }
        public Interval X { get; set; }
        public Interval Y { get; set; }
        internal Point3d Corner(int index) =>
            Plane.PointAt(index == 0 || index == 3 ? X.T0 : X.T1, index < 2 ? Y.T0 : Y.T1);

        /// <summary>The closed outline through the four corners.</summary>
        public NurbsCurve ToNurbsCurve() => new NurbsCurve(new[] { Corner(0), Corner(1), Corner(2), Corner(3), Corner(0) });
    }

    /// <summary>An ordered list of points.</summary>
    public class Polyline : Point3dList
    {
        public Polyline(IEnumerable<Point3d> points) : base(points) { }
        /// <summary>
        /// This stub only checks the point count and that each point is valid; RhinoCommon's
        /// Polyline.IsValid is also false when two consecutive points coincide, that is, when a
        /// segment has zero length.
        /// </summary>
        public bool IsValid => Count >= 2 && this.All(p => p.IsValid);
    }
}

namespace Rhino.Collections
{
    using Rhino.Geometry;

    public class Point3dList : List<Point3d>
    {
        public Point3dList() { }
        public Point3dList(IEnumerable<Point3d> points) : base(points) { }

        /// <summary>Index of the point nearest to the given one; -1 when the list is empty.</summary>
        public int ClosestIndex(Point3d point)
        {
            int best = -1;
            double bestDistance = double.MaxValue;
            for (int i = 0; i < Count; i++)
            {
                double d = this[i].DistanceTo(point);
                if (d < bestDistance) { bestDistance = d; best = i; }
            }
            return best;
        }
    }
}

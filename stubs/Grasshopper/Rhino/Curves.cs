// Stand-in for the CAD host's curves (Rhino.Geometry): line, arc, polyline, degree-1 NURBS and
// poly curves keep the data they were made from; the questions the project asks of them
// (planarity, polylines, offsets, fillets, areas) are answered from those points and arcs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rhino.Geometry
{
    public abstract class GeometryBase
    {
        private readonly Dictionary<string, string> _userStrings = new Dictionary<string, string>();

        public bool SetUserString(string key, string value)
        {
            _userStrings[key] = value;
            return true;
        }

        public abstract bool Transform(Transform xform);
        public abstract GeometryBase Duplicate();
        public abstract BoundingBox GetBoundingBox(bool accurate);
    }

    public enum CurveOffsetCornerStyle { Sharp, Round }

    public abstract class Curve : GeometryBase
    {
        internal const double DefaultTolerance = 1e-6;

        public abstract Point3d PointAtStart { get; }
        public abstract Point3d PointAtEnd { get; }
        public virtual bool IsValid => PointAtStart.IsValid && PointAtEnd.IsValid;
        internal bool IsClosed => Samples().Count() > 2 && PointAtStart.DistanceTo(PointAtEnd) <= DefaultTolerance;

        /// <summary>Points along the curve in order: the vertices, and arcs sampled every few degrees.</summary>
        internal abstract IEnumerable<Point3d> Samples();

        /// <summary>Moves every defining point of the curve through f.</summary>
        internal abstract void Map(Func<Point3d, Point3d> f);

        /// <summary>Moves the end point, keeping the rest.</summary>
        internal abstract void SetEnd(Point3d point);

        /// <summary>The curve as lines and arcs, in order.</summary>
        internal virtual IEnumerable<Curve> Pieces() => new[] { DuplicateCurve() };

        public abstract Curve DuplicateCurve();
        public override GeometryBase Duplicate() => DuplicateCurve();

        public override bool Transform(Transform xform)
        {
            Map(p => xform * p);
            return true;
        }

        public override BoundingBox GetBoundingBox(bool accurate) => new BoundingBox(Samples());

        public virtual bool TryGetArc(Plane plane, out Arc arc, double tolerance)
        {
            arc = default;
            return false;
        }

        public bool IsPolyline() => Pieces().All(c => c is LineCurve);

        public bool TryGetPolyline(out Polyline polyline)
        {
            polyline = IsPolyline() ? new Polyline(Samples()) : null;
            return polyline != null;
        }

        public bool IsLinear(double tolerance)
        {
            Line line = new Line(PointAtStart, PointAtEnd);
            if (line.Length <= tolerance) return false;
            Vector3d d = line.Direction / line.Length;
            return Samples().All(p => Vector3d.CrossProduct(p - line.From, d).Length <= tolerance);
        }

        public bool IsPlanar() => TryGetPlane(out _);

        /// <summary>
        /// The plane through the curve's points, within tolerance: origin at the start, Z along the
        /// turning direction of the points, X as near to world X as the plane allows.
        /// </summary>
        public bool TryGetPlane(out Plane plane, double tolerance = DefaultTolerance)
        {
            plane = Plane.Unset;
            var points = Samples().ToList();
            Point3d o = PointAtStart;
            Vector3d normal = new Vector3d();
            for (int i = 1; i + 1 < points.Count; i++)
                normal += Vector3d.CrossProduct(points[i] - o, points[i + 1] - o);
            if (normal.Length <= tolerance * tolerance)
            {
                // straight (or a point): any plane through it
                Vector3d along = PointAtEnd - o;
                if (along.Length <= tolerance || !IsLinear(tolerance)) return false;
                normal = Vector3d.Perpendicular(along);
            }
            normal.Unitize();
            Vector3d x = Vector3d.XAxis - normal * (Vector3d.XAxis * normal);
            if (x.Length < 0.1) x = Vector3d.YAxis - normal * (Vector3d.YAxis * normal);
            var p = new Plane(o, x, Vector3d.CrossProduct(normal, x));
            if (points.Any(q => Math.Abs(p.DistanceTo(q)) > tolerance)) return false;
            plane = p;
            return true;
        }

        public Curve[] DuplicateSegments() => Pieces().ToArray();

        /// <summary>The curve's own lines and arcs; the tolerances are not needed for them.</summary>
        public PolyCurve ToArcsAndLines(double tolerance, double angleTolerance, double minimumLength, double maximumLength)
        {
            var poly = new PolyCurve();
            foreach (var piece in Pieces()) poly.AppendSegment(piece);
            return poly;
        }

        /// <summary>
        /// Moves each line and arc sideways in the plane (a positive distance to the right of the
        /// direction of travel, seen from the plane's Z side); neighbouring lines are joined at their
        /// crossing, other neighbours by a short line. The corner style is not used.
        /// </summary>
        public Curve[] Offset(Plane plane, double distance, double tolerance, CurveOffsetCornerStyle cornerStyle)
        {
            var moved = new List<Curve>();
            foreach (var piece in Pieces())
            {
                if (piece is LineCurve lc)
                {
                    Vector3d side = Vector3d.Unit(Vector3d.CrossProduct(lc.Line.Direction, plane.ZAxis)) * distance;
                    moved.Add(new LineCurve(lc.Line.From + side, lc.Line.To + side));
                }
                else if (piece is ArcCurve ac)
                {
                    Arc arc = ac.Arc;
                    arc.Radius += arc.Plane.ZAxis * plane.ZAxis >= 0 ? distance : -distance;
                    if (arc.Radius > tolerance) moved.Add(new ArcCurve(arc));
                }
            }
            bool closed = IsClosed;
            int count = moved.Count, joints = closed ? count : count - 1;
            for (int i = 0; i < joints; i++)
                if (moved[i] is LineCurve a && moved[(i + 1) % count] is LineCurve b && Crossing(a.Line, b.Line, out Point3d x))
                {
                    a.SetEnd(x);
                    b.SetStart(x);
                }
            var result = new PolyCurve();
            for (int i = 0; i < count; i++)
            {
                result.AppendSegment(moved[i]);
                Point3d end = moved[i].PointAtEnd, next = moved[(i + 1) % count].PointAtStart;
                if (i < joints && end.DistanceTo(next) > tolerance) result.AppendSegment(new LineCurve(end, next));
            }
            return new Curve[] { result.SegmentCount == 1 ? result.SegmentCurve(0) : result };
        }

        /// <summary>Where two lines (taken as endless) cross; false when they are parallel.</summary>
        private static bool Crossing(Line a, Line b, out Point3d point)
        {
            Vector3d u = a.Direction, v = b.Direction, w = a.From - b.From;
            double uu = u * u, uv = u * v, vv = v * v, denominator = uu * vv - uv * uv;
            point = Point3d.Unset;
            if (Math.Abs(denominator) <= RhinoMath.ZeroTolerance * uu * vv) return false;
            double s = (uv * (v * w) - vv * (u * w)) / denominator;
            point = a.From + u * s;
            return true;
        }

        /// <summary>The curve with each point moved straight onto the plane.</summary>
        public static Curve ProjectToPlane(Curve curve, Plane plane)
        {
            Curve projected = curve.DuplicateCurve();
            projected.Map(plane.ClosestPoint);
            return projected;
        }

        /// <summary>
        /// Rounds each corner between two straight segments with an arc of the radius; corners whose
        /// arc would not fit in half of either segment, or that are straight within the angle
        /// tolerance, stay sharp. A curve with arcs in it comes back as its pieces.
        /// </summary>
        public static Curve CreateFilletCornersCurve(Curve curve, double radius, double tolerance, double angleTolerance)
        {
            var result = new PolyCurve();
            if (!curve.TryGetPolyline(out Polyline vertices))
            {
                foreach (var piece in curve.Pieces()) result.AppendSegment(piece);
                return result;
            }
            bool closed = curve.IsClosed;
            if (closed) vertices.RemoveAt(vertices.Count - 1);
            int n = vertices.Count;
            var into = vertices.ToArray();
            var outOf = vertices.ToArray();
            var arcs = new ArcCurve[n];
            for (int i = closed ? 0 : 1; i < (closed ? n : n - 1); i++)
            {
                Point3d v = vertices[i], prev = vertices[(i + n - 1) % n], next = vertices[(i + 1) % n];
                Vector3d a = Vector3d.Unit(prev - v), b = Vector3d.Unit(next - v);
                double angle = Math.Acos(Math.Max(-1, Math.Min(1, a * b)));
                if (Math.PI - angle <= angleTolerance || angle <= angleTolerance) continue;
                double cut = radius / Math.Tan(angle / 2);
                if (cut > (prev - v).Length / 2 + tolerance || cut > (next - v).Length / 2 + tolerance) continue;
                into[i] = v + a * cut;
                outOf[i] = v + b * cut;
                Point3d middle = v + Vector3d.Unit(a + b) * (radius / Math.Sin(angle / 2) - radius);
                arcs[i] = new ArcCurve(new Arc(into[i], middle, outOf[i]));
            }
            for (int i = 0; i < (closed ? n : n - 1); i++)
            {
                int j = (i + 1) % n;
                if (outOf[i].DistanceTo(into[j]) > tolerance) result.AppendSegment(new LineCurve(outOf[i], into[j]));
                if (arcs[j] != null) result.AppendSegment(arcs[j]);
            }
            return result;
        }
    }

    public class LineCurve : Curve
    {
        public LineCurve(Point3d from, Point3d to) { Line = new Line(from, to); }
        public LineCurve(Line line) { Line = line; }
        public LineCurve(LineCurve other) { Line = other.Line; }

        internal Line Line { get; private set; }
        public override Point3d PointAtStart => Line.From;
        public override Point3d PointAtEnd => Line.To;
        public override bool IsValid => base.IsValid && Line.Length > 0;

        internal override IEnumerable<Point3d> Samples() => new[] { Line.From, Line.To };
        internal override void Map(Func<Point3d, Point3d> f) => Line = new Line(f(Line.From), f(Line.To));
        internal override void SetEnd(Point3d point) => Line = new Line(Line.From, point);
        internal void SetStart(Point3d point) => Line = new Line(point, Line.To);
        public override Curve DuplicateCurve() => new LineCurve(this);
    }

    public class ArcCurve : Curve
    {
        public ArcCurve(Arc arc) { Arc = arc; }
        public ArcCurve(Circle circle) : this(new Arc(circle, new Interval(0, 2 * Math.PI))) { }

        internal Arc Arc { get; private set; }
        public override Point3d PointAtStart => Arc.StartPoint;
        public override Point3d PointAtEnd => Arc.EndPoint;
        public override bool IsValid => Arc.IsValid;

        internal override IEnumerable<Point3d> Samples()
        {
            int count = Math.Max(2, (int)Math.Ceiling(Math.Abs(Arc.Angle) / (Math.PI / 32)));
            return Enumerable.Range(0, count + 1).Select(i => Arc.PointAt(Arc.AngleDomain.ParameterAt((double)i / count)));
        }

        /// <summary>The arc through the moved points at 0, 1/3 and 2/3 of its sweep, over the same angle.</summary>
        internal override void Map(Func<Point3d, Point3d> f)
        {
            Interval domain = Arc.AngleDomain;
            var moved = new Arc(f(Arc.PointAt(domain.T0)), f(Arc.PointAt(domain.ParameterAt(1.0 / 3))), f(Arc.PointAt(domain.ParameterAt(2.0 / 3))));
            moved.AngleDomain = new Interval(0, domain.Length);
            Arc = moved;
        }

        internal override void SetEnd(Point3d point) => Arc = new Arc(Arc.StartPoint, Arc.MidPoint, point);
        public override Curve DuplicateCurve() => new ArcCurve(Arc);

        public override bool TryGetArc(Plane plane, out Arc arc, double tolerance)
        {
            arc = Arc;
            return true;
        }
    }

    /// <summary>Straight segments through the points.</summary>
    public class PolylineCurve : Curve
    {
        private readonly Polyline _points;

        public PolylineCurve(IEnumerable<Point3d> points) { _points = new Polyline(points); }

        public int PointCount => _points.Count;
        public Point3d Point(int index) => _points[index];
        public override Point3d PointAtStart => _points[0];
        public override Point3d PointAtEnd => _points[_points.Count - 1];

        internal override IEnumerable<Point3d> Samples() => _points;
        internal override void Map(Func<Point3d, Point3d> f) => Points.Map(_points, f);
        internal override void SetEnd(Point3d point) => _points[_points.Count - 1] = point;
        internal override IEnumerable<Curve> Pieces() => Points.Lines(_points);
        public override Curve DuplicateCurve() => new PolylineCurve(_points);
    }

    /// <summary>A NURBS curve of degree 1: straight spans between its control points.</summary>
    public class NurbsCurve : Curve
    {
        private readonly Polyline _points;

        internal NurbsCurve(IEnumerable<Point3d> controlPoints) { _points = new Polyline(controlPoints); }

        public override Point3d PointAtStart => _points[0];
        public override Point3d PointAtEnd => _points[_points.Count - 1];

        internal override IEnumerable<Point3d> Samples() => _points;
        internal override void Map(Func<Point3d, Point3d> f) => Points.Map(_points, f);
        internal override void SetEnd(Point3d point) => _points[_points.Count - 1] = point;
        internal override IEnumerable<Curve> Pieces() => Points.Lines(_points);
        public override Curve DuplicateCurve() => new NurbsCurve(_points);
    }

    internal static class Points
    {
        internal static void Map(Polyline points, Func<Point3d, Point3d> f)
        {
            for (int i = 0; i < points.Count; i++) points[i] = f(points[i]);
        }

        internal static IEnumerable<Curve> Lines(Polyline points) => Enumerable.Range(1, points.Count - 1)
            .Where(i => points[i] != points[i - 1]).Select(i => new LineCurve(points[i - 1], points[i]));
    }

    /// <summary>Curves joined end to end.</summary>
    public class PolyCurve : Curve
    {
        private readonly List<Curve> _segments = new List<Curve>();

        public PolyCurve() { }

        public int SegmentCount => _segments.Count;
        public Curve SegmentCurve(int index) => _segments[index];
        public override Point3d PointAtStart => _segments.Count == 0 ? Point3d.Unset : _segments[0].PointAtStart;
        public override Point3d PointAtEnd => _segments.Count == 0 ? Point3d.Unset : _segments[_segments.Count - 1].PointAtEnd;
        public override bool IsValid => _segments.Count > 0 && _segments.All(s => s.IsValid);

        /// <summary>Adds a copy of the curve at the end.</summary>
        public bool AppendSegment(Curve curve)
        {
            if (curve == null) return false;
            _segments.Add(curve.DuplicateCurve());
            return true;
        }

        public bool Append(Curve curve) => AppendSegment(curve);

        /// <summary>Takes nested poly curves apart into their segments.</summary>
        public bool RemoveNesting()
        {
            var flat = Pieces().ToList();
            bool changed = flat.Count != _segments.Count;
            _segments.Clear();
            _segments.AddRange(flat);
            return changed;
        }

        public Curve[] Explode() => _segments.SelectMany(s => s is PolyCurve p ? p.Explode() : new[] { s.DuplicateCurve() }).ToArray();

        public bool IsClosable(double tolerance) => _segments.Count > 0 && PointAtStart.DistanceTo(PointAtEnd) <= tolerance;

        /// <summary>When the ends are within tolerance, moves the end onto the start; a closed curve stays as it is.</summary>
        public bool MakeClosed(double tolerance)
        {
            if (IsClosed) return true;
            if (!IsClosable(tolerance)) return false;
            SetEnd(PointAtStart);
            return true;
        }

        public PolyCurve DuplicatePolyCurve()
        {
            var copy = new PolyCurve();
            foreach (var s in _segments) copy.AppendSegment(s);
            return copy;
        }

        public override Curve DuplicateCurve() => DuplicatePolyCurve();

        public override bool TryGetArc(Plane plane, out Arc arc, double tolerance)
        {
            arc = default;
            return _segments.Count == 1 && _segments[0].TryGetArc(plane, out arc, tolerance);
        }

        internal override IEnumerable<Point3d> Samples() => _segments.SelectMany((s, i) => s.Samples().Skip(i == 0 ? 0 : 1));
        internal override void Map(Func<Point3d, Point3d> f) => _segments.ForEach(s => s.Map(f));
        internal override void SetEnd(Point3d point) => _segments[_segments.Count - 1].SetEnd(point);
        internal override IEnumerable<Curve> Pieces() => _segments.SelectMany(s => s.Pieces());
    }

    /// <summary>Area and centroid of closed planar curves, from their points (arcs sampled finely).</summary>
    public class AreaMassProperties
    {
        private AreaMassProperties(double area, Point3d centroid) { Area = area; Centroid = centroid; }

        public double Area { get; }
        public Point3d Centroid { get; }

        public static AreaMassProperties Compute(Curve closedPlanarCurve) => Compute(new[] { closedPlanarCurve });

        /// <summary>The areas of all closed curves added together; null when there is none.</summary>
        public static AreaMassProperties Compute(IEnumerable<Curve> planarCurves)
        {
            double total = 0;
            Vector3d moment = new Vector3d();
            foreach (var curve in planarCurves.Where(c => c != null && c.IsClosed))
            {
                var p = curve.Samples().ToList();
                Vector3d normal = new Vector3d();
                for (int i = 1; i + 1 < p.Count; i++) normal += Vector3d.CrossProduct(p[i] - p[0], p[i + 1] - p[0]);
                if (!normal.Unitize()) continue;
                double area = 0;
                Vector3d first = new Vector3d(p[0]), weighted = new Vector3d();
                for (int i = 1; i + 1 < p.Count; i++)
                {
                    double a = Vector3d.CrossProduct(p[i] - p[0], p[i + 1] - p[0]) * normal / 2;
                    area += a;
                    weighted += (first + new Vector3d(p[i]) + new Vector3d(p[i + 1])) * (a / 3);
                }
                total += area;
                moment += weighted;
            }
            return total > 0 ? new AreaMassProperties(total, new Point3d(0, 0, 0) + moment / total) : null;
        }
    }

    /// <summary>A deformation of space; named by the geometric goo's Morph members only.</summary>
    public abstract class SpaceMorph { }
}

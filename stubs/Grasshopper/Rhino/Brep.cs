// Stand-in for the CAD host's boundary representations (Rhino.Geometry.Brep, Surface and their
// face and loop lists): a brep keeps the planar faces it was made from (an outer curve and inner
// curves each) and, for a solid, the straight sweep that thickens them.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Rhino.Geometry.Collections;

namespace Rhino.Geometry
{
    public enum BrepLoopType { Outer, Inner }

    public class BrepFace
    {
        internal BrepFace(IEnumerable<Curve> loops) { Loops = loops.Select(c => c.DuplicateCurve()).ToList(); }

        /// <summary>The outer curve first, then the holes.</summary>
        internal List<Curve> Loops { get; }

        internal Vector3d Normal => Loops[0].TryGetPlane(out Plane plane, 1e-3) ? plane.ZAxis : Vector3d.ZAxis;
    }

    public class Brep : GeometryBase
    {
        private readonly List<BrepFace> _faces = new List<BrepFace>();

        // the solid is the faces moved by _shift and swept along _sweep; both zero for a flat brep
        private Vector3d _shift, _sweep;

        private Brep() { }

        public BrepFaceList Faces => new BrepFaceList(_faces);
        public BrepLoopList Loops => new BrepLoopList(_faces);

        /// <summary>One flat face for each closed planar curve; a curve lying inside another one's box becomes its hole. Null when no curve is closed and planar.</summary>
        public static Brep[] CreatePlanarBreps(IEnumerable<Curve> inputLoops, double tolerance)
        {
            var outers = new List<List<Curve>>();
            foreach (var curve in inputLoops.Where(c => c != null && c.IsClosed && c.TryGetPlane(out _, tolerance))
                                            .OrderByDescending(c => AreaMassProperties.Compute(c)?.Area ?? 0))
            {
                var box = curve.GetBoundingBox(true);
                var outer = outers.FirstOrDefault(o => Inside(box, o[0].GetBoundingBox(true)));
                if (outer != null) outer.Add(curve);
                else outers.Add(new List<Curve> { curve });
            }
            if (outers.Count == 0) return null;
            return outers.Select(loops => { var b = new Brep(); b._faces.Add(new BrepFace(loops)); return b; }).ToArray();
        }

        public static Brep[] CreatePlanarBreps(Curve inputLoop, double tolerance) => CreatePlanarBreps(new[] { inputLoop }, tolerance);

        private static bool Inside(BoundingBox inner, BoundingBox outer) =>
            inner.Min.X >= outer.Min.X && inner.Min.Y >= outer.Min.Y && inner.Min.Z >= outer.Min.Z
            && inner.Max.X <= outer.Max.X && inner.Max.Y <= outer.Max.Y && inner.Max.Z <= outer.Max.Z;

        /// <summary>The face thickened along its normal, by the distance or by it to both sides.</summary>
        public static Brep CreateFromOffsetFace(BrepFace face, double offsetDistance, double offsetTolerance, bool bothSides, bool createSolid)
        {
            var brep = new Brep();
            brep._faces.Add(new BrepFace(face.Loops));
            Vector3d step = face.Normal * offsetDistance;
            brep._shift = bothSides ? -step : new Vector3d();
            brep._sweep = bothSides ? step * 2 : step;
            return brep;
        }

        internal static Brep Extrusion(Curve profile, Vector3d direction)
        {
            var brep = new Brep();
            brep._faces.Add(new BrepFace(new[] { profile }));
            brep._sweep = direction;
            return brep;
        }

        public Brep DuplicateBrep()
        {
            var copy = new Brep { _shift = _shift, _sweep = _sweep };
            copy._faces.AddRange(_faces.Select(f => new BrepFace(f.Loops)));
            return copy;
        }

        public override GeometryBase Duplicate() => DuplicateBrep();

        public override bool Transform(Transform xform)
        {
            foreach (var loop in _faces.SelectMany(f => f.Loops)) loop.Transform(xform);
            _shift = xform * _shift;
            _sweep = xform * _sweep;
            return true;
        }

        public override BoundingBox GetBoundingBox(bool accurate)
        {
            var points = _faces.SelectMany(f => f.Loops).SelectMany(c => c.Samples()).ToList();
            return new BoundingBox(points.Select(p => p + _shift).Concat(points.Select(p => p + _shift + _sweep)));
        }
    }

    /// <summary>A straight extrusion of a profile curve.</summary>
    public class Surface
    {
        private readonly Curve _profile;
        private readonly Vector3d _direction;

        private Surface(Curve profile, Vector3d direction) { _profile = profile.DuplicateCurve(); _direction = direction; }

        public static Surface CreateExtrusion(Curve profile, Vector3d direction) => new Surface(profile, direction);

        public Brep ToBrep() => Brep.Extrusion(_profile, _direction);
    }
}

namespace Rhino.Geometry.Collections
{
    public class BrepFaceList : ReadOnlyCollection<BrepFace>
    {
        internal BrepFaceList(IList<BrepFace> faces) : base(faces) { }
    }

    public class BrepLoopList
    {
        private readonly IList<BrepFace> _faces;

        internal BrepLoopList(IList<BrepFace> faces) { _faces = faces; }

        /// <summary>Adds the curves to the face as a further loop (a hole).</summary>
        public bool AddPlanarFaceLoop(int faceIndex, BrepLoopType loopType, IEnumerable<Curve> boundaryCurves)
        {
            _faces[faceIndex].Loops.AddRange(boundaryCurves.Select(c => c.DuplicateCurve()));
            return true;
        }
    }
}

/*
 * Wraps a RhinoMember as Grasshopper geometry that can be previewed, cast to simpler types and
 * serialised. The RhinoMember constructor caches the member's volume breps and centre line in two
 * fields; bounding boxes, preview drawing and the brep and curve casts work from those fields
 * rather than from Value, while ToString, GetXmlString, the integer casts and the Id, Name and UId
 * properties read Value directly. Copies share the cached references, and the default constructor
 * leaves both fields null, which the bounding box members answer with BoundingBox.Unset.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;
using Rhino.Geometry;
using System.Collections.Generic;
using System.Linq;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaMember1d : GH_GeometricGoo<RhinoMember>, IGH_PreviewData, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        /// <summary>
        /// Reference to the list held by Value.Volumes, not a copy; it stays null when the default
        /// constructor is used.
        /// </summary>
        internal List<Brep> _centreBreps;
        /// <summary>
        /// The member's centre line as given by Value.Centreline; drawn in both preview passes and
        /// returned by the curve cast.
        /// </summary>
        internal Curve _centreLine;

        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaMember1d"/> class
        /// </summary>
        public GH_IdeaMember1d()
            : base() { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaMember1d"/> class
        /// </summary>
        public GH_IdeaMember1d(RhinoMember member)
            : base(member)
        {
            GetBreps();
            GetCentreLine();

        }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaMember1d"/> class
        /// </summary>
        public GH_IdeaMember1d(GH_IdeaMember1d ghMember)
            : base(ghMember.Value)
        {
            // Both fields are copied by reference, so the new wrapper and the source point to the
            // same list and curve; a change to a brep in one shows in the other.
            _centreBreps = ghMember._centreBreps;
            _centreLine = ghMember._centreLine;
        }


        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaMember1d(this);
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IdeaMember"; }
        }

        public override string TypeName
        {
            get { return "IDEAStatiCaMember"; }
        }


        /// <summary>
        /// Branches are tested in the order brep, curve, GH_Integer, Int32, and IsAssignableFrom is
        /// true when T is the named type or any base or interface of it, so a request for a shared
        /// base such as IGH_Goo takes the brep branch, and a failure there returns false without
        /// trying the curve.
        /// </summary>
        public override bool CastTo<T>(out T target)
        {
            // Only the first solid is returned; with none, the cast fails.
            if (typeof(T).IsAssignableFrom(GH_TypeLib.t_gh_brep))
            {
                if (_centreBreps == null || _centreBreps.Count == 0)
                {
                    target = default;
                    return false;
                }
                object b = new GH_Brep(_centreBreps[0]);
                target = (T)b;
                return true;
            }
            if (typeof(T).IsAssignableFrom(GH_TypeLib.t_gh_curve))
            {
                // Built from the cached _centreLine rather than from Value.Centreline.
                object b = new GH_Curve(_centreLine);
                target = (T)b;
                return true;
            }
            if (typeof(T).IsAssignableFrom(GH_TypeLib.t_gh_int))
            {
                // Both integer branches give Value.Id: a GH_Integer for goo targets, a boxed int
                // for plain Int32 targets.
                object b = new GH_Integer(Value.Id);
                target = (T)b;
                return true;
            }
            if (typeof(T).IsAssignableFrom(GH_TypeLib.t_int32))
            {
                object b = Value.Id;
                target = (T)b;
                return true;
            }
            target = default(T);
            return false;
        }

        public BoundingBox ClippingBox
        {
            get
            {
                // Only a null list gives Unset here; an empty list falls through to Boundingbox,
                // which also returns Unset for it.
                if (_centreBreps is null)
                {
                    return BoundingBox.Unset;
                }
                else
                {
                    return Boundingbox;
                }
            }
        }

        public override BoundingBox Boundingbox
        {
            get
            {
                if (_centreBreps is null || _centreBreps.Count == 0) return BoundingBox.Unset;

                // Starts from the first brep's box and unions in the rest; GetBoundingBox(false)
                // asks for the fast, possibly loose box rather than an exact one. Example: boxes
                // (0,0,0)-(1,1,1) and (2,0,0)-(3,1,1) combine to (0,0,0)-(3,1,1). The centre line
                // is not part of the box.
                BoundingBox b = _centreBreps[0].GetBoundingBox(false);
                for (int i = 1; i < _centreBreps.Count; i++)
                {
                    b.Union(_centreBreps[i].GetBoundingBox(false));
                }

                return b;
            }

        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        public override IGH_GeometricGoo DuplicateGeometry()
        {
            return new GH_IdeaMember1d(this);
        }

        public override BoundingBox GetBoundingBox(Transform xform)
        {
            if (_centreBreps is null) return BoundingBox.Unset;
            var bbox = BoundingBox.Empty;
            foreach (var nestedBrep in _centreBreps)
            {
                // Each brep is duplicated before transforming so the cached breps keep their
                // position; a null list returns Unset, while an empty list returns
                // BoundingBox.Empty since nothing is unioned into it.
                var b = nestedBrep.DuplicateBrep();
                b.Transform(xform);
                bbox.Union(b.GetBoundingBox(false));
            }
            return bbox;
        }

        public override IGH_GeometricGoo Transform(Transform xform)
        {
            return null;
        }

        public override IGH_GeometricGoo Morph(SpaceMorph xmorph)
        {
            return null;
        }

        public void DrawViewportWires(GH_PreviewWireArgs args)
        {
            // Brep edges are drawn only when the list exists; the centre line is drawn afterwards
            // in the same colour.
            if (_centreBreps is not null) _centreBreps?.ForEach(x => args.Pipeline.DrawBrepWires(x, args.Color));
            args.Pipeline.DrawCurve(_centreLine, args.Color);
        }

        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            if (_centreBreps is not null) _centreBreps?.ForEach(x => args.Pipeline.DrawBrepShaded(x, args.Material));
            // The shaded pass draws the centre line with the material's diffuse colour so it
            // matches the shaded breps.
            args.Pipeline.DrawCurve(_centreLine, args.Material.Diffuse);
        }

        private void GetBreps()
        {
            // Called only from the RhinoMember constructor, just before GetCentreLine.
            _centreBreps = Value.Volumes;
        }

        private void GetCentreLine()
        {
            _centreLine = Value.Centreline;
        }


        public string GetXmlString(bool Json = false)
        {
            if (Json)
            {
                return Value.DeserializeJson();
            }
            else
            {
                return Value.DeserializeXML();
            }
        }


        // Interface
        public int Id { get { return Value.Id; } }
        public string Name { get { return Value.Name; } }
        public string UId { get { return Value.Guid.ToString(); } }





    }
}

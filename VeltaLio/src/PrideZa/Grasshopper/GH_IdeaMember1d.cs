/*
 * Wraps a RhinoMember as Grasshopper geometry so a one-dimensional member can be previewed as
 * solid volumes plus a centre line, cast to a Brep, curve or integer id, and exported as XML or
 * JSON. The value-taking constructor copies the member's Volumes and Centreline into two fields.
 * The bounding boxes, the preview and the geometric casts all read those fields, while Id, Name,
 * UId and the export read the wrapped value.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;
using PrideZa.Plugin;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using OM = SyneLin.OpenModel;
using SAF2IOM;
using GUID = PrideZa.IOM2Rhino.GUIDstring.GUID;
using PrideZa.IOM2Rhino.Interop;

namespace PrideZa.Grasshopper
{
    public class GH_IdeaMember1d : GH_GeometricGoo<RhinoMember>, IGH_PreviewData, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        /// <summary>
        /// Breps taken from the member's Volumes by the value constructor; null when an instance
        /// comes from the parameterless constructor.
        /// </summary>
        internal List<Brep> _centreBreps;
        /// <summary>
        /// Centre-line curve taken from the member's Centreline by the value constructor.
        /// </summary>
        internal Curve _centreLine;

        #region constructors
        public GH_IdeaMember1d() { }
        public GH_IdeaMember1d(RhinoMember member) : base(member)
        {
            // Both caches are filled here, after the base constructor has stored the member in
            // Value, because they read from Value.
            GetBreps();
            GetCentreLine();
        }

        /// <summary>
        /// Passes the source's Value to the base constructor and copies the source's cached
        /// volumes and centre line.
        /// </summary>
        public GH_IdeaMember1d(GH_IdeaMember1d ghMember) : base(ghMember.Value)
        {
            _centreBreps = ghMember._centreBreps;
            _centreLine = ghMember._centreLine;
        }
        #endregion

        #region properties
        public override string ToString() => Value.ToString();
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

        #endregion properties

        #region Loading and Casting
        public override bool CastTo<T>(out T target)
        {
            // Branches are tested in order against what T can hold. A broad T such as object or
            // IGH_Goo gets the GH_Brep of the first volume, and T = int skips the three Goo
            // branches and receives the raw Id. The Brep branch needs _centreBreps to hold at
            // least one Brep, and it returns only the first one.
            if (typeof(T).IsAssignableFrom(GH_TypeLib.t_gh_brep) && _centreBreps != null && _centreBreps.Count > 0)
            {
                object brp = new GH_Brep(this._centreBreps[0]);
                target = (T)brp;
                return true;
            }
            else if (typeof(T).IsAssignableFrom(GH_TypeLib.t_gh_curve))
            {
                object brp = new GH_Curve(this._centreLine);
                target = (T)brp;

                return true;
            }
            else if (typeof(T).IsAssignableFrom(GH_TypeLib.t_gh_int))
            {
                object id = new GH_Integer(this.Value.Id);
                target = (T)id;
                return true;
            }
            else if (typeof(T).IsAssignableFrom(GH_TypeLib.t_int32))
            {
                object id = this.Value.Id;
                target = (T)id;
                return true;
            }
            // Any other target type fails and leaves target at its default.
            target = default(T);
            return false;

        }
        #endregion casting and Loading

        #region Drawing Methods
        public BoundingBox ClippingBox
        {
            get
            {
                // Returns Unset only when _centreBreps is null. A non-null empty list passes on to
                // Boundingbox, which also returns Unset.
                if (_centreBreps != null)
                    return Boundingbox;
                else
                    return BoundingBox.Unset;
            }
        }

        public override BoundingBox Boundingbox
        {
            get
            {
                // Unions the fast, non-tight box of every volume. For example, boxes
                // (0,0,0)-(1,1,1) and (2,0,0)-(3,1,1) give (0,0,0)-(3,1,1). The centre line is not
                // included.
                if (_centreBreps!=null && _centreBreps.Count > 0)
                {
                    BoundingBox bbx = _centreBreps[0].GetBoundingBox(false);
                    for (int i = 1; i < _centreBreps.Count; i++)
                        bbx.Union(_centreBreps[i].GetBoundingBox(false));
                    return bbx;
                }
                else
                    return BoundingBox.Unset;
            }
        }

        #endregion Drawing Methods

        #region Reading and Writing
        public override bool Read(GH_IO.Serialization.GH_IReader reader) { return false; }
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        #endregion Reading and Writing

        #region Transformation

        public override IGH_GeometricGoo DuplicateGeometry()
        {
            return new GH_IdeaMember1d(this);
        }

        public override BoundingBox GetBoundingBox(Transform xform)
        {
            // Each brep is duplicated before transforming, so the cached volumes are not moved.
            // Starting from BoundingBox.Empty means an empty list returns Empty here, whereas
            // Boundingbox returns Unset for the same case.
            if (_centreBreps != null)
            {
                var bbx = BoundingBox.Empty;
                foreach (Brep brep in _centreBreps)
                {
                    var localbrp = brep.DuplicateBrep();
                    localbrp.Transform(xform);
                    bbx.Union(localbrp.GetBoundingBox(false));
                }
                return bbx;
            }
            else
                return BoundingBox.Unset;
        }


        public override IGH_GeometricGoo Transform(Transform xform)
        {
            return null;
        }

        public override IGH_GeometricGoo Morph(SpaceMorph xmorph)
        {
            return null;
        }

        #endregion Transformation

        #region Preview Methods
        public void DrawViewportWires(GH_PreviewWireArgs args)
        {
            // Outlines every cached volume, then draws the centre line in the same wire colour.
            if (_centreBreps != null) 
            {
                _centreBreps?.ForEach(x =>
                {
                    args.Pipeline.DrawBrepWires(x, args.Color);
                });
            }
            args.Pipeline.DrawCurve(_centreLine, args.Color);
        }

        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            // Shades each volume with the preview material, then draws the centre line in the
            // material's diffuse colour.
            if (_centreBreps != null)
            {
                _centreBreps?.ForEach(x =>
                {
                    args.Pipeline.DrawBrepShaded(x, args.Material);
                });
            }
            args.Pipeline.DrawCurve(_centreLine, args.Material.Diffuse);
        }

        #endregion Preview Methods

        /// <summary>
        /// Stores the member's Volumes list itself in the field; later changes to that list show up
        /// in bounds and preview.
        /// </summary>
        private void GetBreps()
        {
            _centreBreps = Value.Volumes;
        }

        private void GetCentreLine()
        {
            _centreLine = Value.Centreline;
        }

        /// <summary>
        /// Json = true returns the member's DeserializeJson output; otherwise returns its
        /// DeserializeXML output.
        /// </summary>
        public string GetXmlString(bool Json = false)
        {
            if (Json)
                return Value.DeserializeJson();
            else
                return Value.DeserializeXML();
        }

        public int Id => Value.Id;

        public string Name => Value.Name;

        /// <summary>
        /// The member's Guid as a hyphenated string.
        /// </summary>
        public string UId => Value.Guid.ToString();
    }

}

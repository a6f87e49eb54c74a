/*
 * Wraps a RhinoMember as Grasshopper geometric goo so that a member can be previewed, given
 * bounds, cast and exported. The RhinoMember constructor caches the member's Volumes breps and its
 * Centreline curve in two fields. The preview, bounding-box and cast members all read those cached
 * fields rather than Value. Duplicate and DuplicateGeometry both go through the copy constructor,
 * so a copy shares the Value and the cached geometry objects of its source. Id, Name, UId and
 * GetXmlString read straight from Value.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Geometry;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Model;
using PrideZa.IOM.Serialization;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo.Interfaces;
using Rhino.Display;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;
using System.Text.Json;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaMember1d : GH_GeometricGoo<RhinoMember>, IGH_PreviewData, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        /// <summary>
        /// Brep volumes of the member, filled from Value.Volumes. The list stays null when the
        /// parameterless constructor is used, which is what makes the bounding-box members return
        /// Unset.
        /// </summary>
        internal List<Brep> _centreBreps;
        /// <summary>
        /// Centre line taken from Value.Centreline. Both preview passes draw it.
        /// </summary>
        internal Curve _centreLine;

        public GH_IdeaMember1d()
        {
        }
        /// <summary>
        /// The geometry cache is filled from Value only here. The copy constructor reuses another
        /// wrapper's cache instead.
        /// </summary>
        public GH_IdeaMember1d(RhinoMember member) : base(member)
        {
            GetBreps();
            GetCentreLine();
        }
        /// <summary>
        /// Copies references only. The new wrapper and its source share one Brep list and one
        /// curve, so adding to or removing from the list through either wrapper is seen by both.
        /// </summary>
        public GH_IdeaMember1d(GH_IdeaMember1d ghMember) : base(ghMember.Value)
        {
            _centreBreps = ghMember._centreBreps;
            _centreLine = ghMember._centreLine;
        }

        public override string ToString()
        {
            return (this.Value).ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaMember1d(this);
        }

        public override bool IsValid => true;

        public override string TypeDescription => "IdeaMember";

        public override string TypeName => "IDEAStatiCaMember";

        /// <summary>
        /// The checks run in the order Brep, curve, GH_Integer, int, and the first type that T can
        /// take wins. For example, a target of IGH_GeometricGoo accepts GH_Brep, so it receives the
        /// first volume. When there are no volumes it fails at once and never reaches the curve
        /// branch.
        /// </summary>
        public override bool CastTo<T>(out T target)
        {
            if (typeof(T).IsAssignableFrom(GH_TypeLib.t_gh_brep))
            {
                if (_centreBreps == null || _centreBreps.Count == 0)
                {
                    target = default;
                    return false;
                }
                // Only the first volume is handed out. Any further breps in the list are not part
                // of the cast.
                object brepTemp = new GH_Brep(_centreBreps[0]);
                target = (T)brepTemp;
                return true;
            }
            else if (typeof(T).IsAssignableFrom(GH_TypeLib.t_gh_curve))
            {
                object curveTemp = new GH_Curve(_centreLine);
                target = (T)curveTemp;
                return true;
            }
            else if (typeof(T).IsAssignableFrom(GH_TypeLib.t_gh_int))
            {
                object intTemp = new GH_Integer(this.Value.Id);
                target = (T)intTemp;
                return true;
            }
            else if (typeof(T).IsAssignableFrom(GH_TypeLib.t_int32))
            {
                // Id is boxed as object so that the generic cast to T compiles.
                object intTemp = this.Value.Id;
                target = (T)intTemp;
                return true;
            }
            else
            {
                target = default;
                return false;
            }
        }

        public BoundingBox ClippingBox 
        { 
            get
            {
                // A non-null but empty list still ends up as Unset, through Boundingbox.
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
                if (_centreBreps != null && _centreBreps.Count > 0)
                {
                    // Starts from the first brep's box and unions in the rest. Passing false asks
                    // RhinoCommon for a fast box that may be loose, rather than an exact one.
                    var bbox = _centreBreps[0].GetBoundingBox(false);
                    for (int i = 1; i < _centreBreps.Count; i++)
                    {
                        bbox.Union(_centreBreps[i].GetBoundingBox(false));
                    }
                    return bbox;
                }
                else
                    return BoundingBox.Unset;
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
            if (_centreBreps != null)
            {
                // Starting from BoundingBox.Empty means an empty list yields Empty, while a null
                // list yields Unset.
                var bbox = BoundingBox.Empty;
                foreach (var brep in _centreBreps)
                {
                    // Each brep is duplicated before it is transformed, so the cached volumes keep
                    // their original position.
                    var dupBrep = brep.DuplicateBrep();
                    dupBrep.Transform(xform);
                    bbox.Union(dupBrep.GetBoundingBox(false));
                }
                return bbox;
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

        public void DrawViewportWires(GH_PreviewWireArgs args)
        {
            if (_centreBreps != null)
                _centreBreps?.ForEach(x => args.Pipeline.DrawBrepWires(x, args.Color));

            // The centre line is drawn in the same colour as the brep wires.
            args.Pipeline.DrawCurve(_centreLine, args.Color);
        }

        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            if (_centreBreps != null)
                _centreBreps?.ForEach(x => args.Pipeline.DrawBrepShaded(x, args.Material));

            // The mesh pass has no plain colour, so the centre line takes the material's diffuse
            // colour.
            args.Pipeline.DrawCurve(_centreLine, args.Material.Diffuse);
        }

        void GetBreps()
        {
            _centreBreps = Value.Volumes;
        }

        void GetCentreLine() 
        {
            _centreLine = Value.Centreline;
        }

        /// <summary>
        /// When Json is true the string comes from Value.DeserializeJson; otherwise it comes from
        /// Value.DeserializeXML.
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
        /// Guid formatted with its default ToString, which gives the hyphenated 32-hex-digit form.
        /// </summary>
        public string UId => Value.Guid.ToString();
    }
}

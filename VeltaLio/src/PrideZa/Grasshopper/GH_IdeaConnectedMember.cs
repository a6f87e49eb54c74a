/*
 * Wraps a RhinoConnectedMember as Grasshopper geometry for members that take part in a connection.
 * It exposes the member's volume and centre line through casts and bounding boxes, and it can
 * export the member as XML or JSON. The value-taking constructor reads the member's Volume and
 * Centreline into private fields, and the geometric members read those fields. Id, Name, UId and
 * the export read the wrapped value directly. Preview here is limited to drawing the centre line
 * as a wire.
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
using PrideZa.IOM2Rhino.Projects;

namespace PrideZa.Grasshopper
{
    public class GH_IdeaConnectedMember : GH_GeometricGoo<RhinoConnectedMember>, IGH_XmlOutputObject, IGH_CuttingObject, IGH_ConnectedPart, IGH_IdeaOpenObject
    {
        /// <summary>
        /// Breps copied by reference from the wrapped member's Volume; null for instances made by
        /// the parameterless constructor.
        /// </summary>
        private List<Brep> _centreBreps;
        /// <summary>
        /// Centre line taken from the wrapped member's Centreline; drawn and cast as the curve
        /// form.
        /// </summary>
        private Curve _centreLine;

        #region constructors
        public GH_IdeaConnectedMember() { }
        public GH_IdeaConnectedMember(RhinoConnectedMember connectedMember) : base(connectedMember)
        {
            // Runs after the base constructor has stored connectedMember, since both helpers read
            // Value.
            GetBreps();
            GetCentreLine();
        }

        /// <summary>
        /// Reuses the source's Value and takes its _centreBreps and _centreLine.
        /// </summary>
        public GH_IdeaConnectedMember(GH_IdeaConnectedMember ghConnectedMember) : base(ghConnectedMember.Value)
        {
            _centreBreps = ghConnectedMember._centreBreps;
            _centreLine = ghConnectedMember._centreLine;
        }
        #endregion

        #region properties
        public override string ToString() => Value.ToString();
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaConnectedMember(this);
        }
        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IDEAConnectedMember"; }
        }

        public override string TypeName
        {
            get { return "IDEAStatiCaConnectedMember"; }
        }

        #endregion properties

        #region Loading and Casting
        /// <summary>
        /// Read returns false and restores nothing; Write writes no fields and returns true.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader) { return false; }
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        public override bool CastTo<T>(out T target)
        {
            // Checked in order, so object or IGH_Goo targets get a GH_Brep of the first volume.
            // GH_Curve targets get the centre line, and GH_Integer or int targets get the Id. The
            // Brep branch needs at least one entry in _centreBreps.
            if (typeof(T).IsAssignableFrom(GH_TypeLib.t_gh_brep))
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
            // Unmatched target types return false with target at default.
            target = default(T);
            return false;

        }
        #endregion casting and Loading

        #region Transformation

        public override IGH_GeometricGoo DuplicateGeometry()
        {
            return new GH_IdeaConnectedMember(this);
        }

        public override BoundingBox GetBoundingBox(Transform xform)
        {
            // Duplicates each volume before transforming so the cached breps stay where they are.
            // An empty list yields BoundingBox.Empty, and a null list yields Unset.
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
            // Draws the centre line in the wire colour when one is cached; the volumes are not
            // drawn.
            if (_centreLine != null) args.Pipeline.DrawCurve(_centreLine, args.Color);
        }

        #endregion Preview Methods

        private void GetBreps()
        {
            // Reads the wrapped member's Volume property, and the field holds that same list.
            _centreBreps = Value.Volume;
        }

        private void GetCentreLine()
        {
            _centreLine = Value.Centreline;
        }

        /// <summary>
        /// Json = true gives the member's DeserializeJson output; the default gives its
        /// DeserializeXML output.
        /// </summary>
        public string GetXmlString(bool Json=false)
        {
            if (Json)
                return Value.DeserializeJson();
            else
                return Value.DeserializeXML();
        }

        public int Id => Value.Id;

        public string Name => Value.Name;

        /// <summary>
        /// Hyphenated string form of the connected member's Guid.
        /// </summary>
        public string UId => Value.Guid.ToString();
        public override BoundingBox Boundingbox
        {
            get
            {
                // Unions the quick bounding box of every volume. A null or empty list gives Unset,
                // and the centre line is not considered.
                if (_centreBreps != null && _centreBreps.Count > 0)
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
    }

}

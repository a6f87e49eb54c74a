/*
 * Wraps a RhinoConnectedMember as geometric Grasshopper goo and caches the member's volume breps
 * and centreline when built from a member. Those cached objects supply casting, both bounding
 * boxes and the centreline preview, while text output and identity come from the wrapped member.
 * The copy constructor and both duplicate methods share the cached objects with the source instead
 * of rebuilding them. Transform and Morph return null, so the member is not moved by Grasshopper
 * transforms.
 */
using Grasshopper.Documentation;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.CrossSection;
using VeltaLio.GHGoo.Tools;
using Rhino;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GH_IO.Types;
using SyneLin.OpenModel.Geometry3D;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaConnectedMember : GH_GeometricGoo<RhinoConnectedMember>, IGH_XmlOutputObject, IGH_CuttingObject, IGH_ConnectedPart , IGH_IdeaOpenObject
    {
        /// <summary>
        /// Filled from Value.Volume and may be null or empty; the cast and bounding-box code each
        /// check for this.
        /// </summary>
        private List<Brep> _centreBreps;
        private Curve _centreLine;


        public GH_IdeaConnectedMember() { }

        /// <summary>
        /// The base constructor has already set Value, which both helpers need before they read
        /// Volume and Centreline.
        /// </summary>
        public GH_IdeaConnectedMember(RhinoConnectedMember connectedMember) : base(connectedMember)
        {
            GetBreps();
            GetCentreLine();
        }

        public GH_IdeaConnectedMember(GH_IdeaConnectedMember ghConnectedMember) : base(ghConnectedMember.Value)
        {
            // Shares the source's list and curve objects; no geometry is rebuilt from Value.
            _centreBreps = ghConnectedMember._centreBreps;
            _centreLine = ghConnectedMember._centreLine;
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaConnectedMember(this);
        }



        public override bool IsValid => true;

        public override string TypeDescription => "IDEAConnectedMember";

        public override string TypeName => "IDEAStatiCaConnectedMember";

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {            
            return true;
        }

        /// <summary>
        /// Branches are tried in order: brep, curve, GH_Integer, int. The test asks whether T can
        /// hold the goo type, so a request for a base type such as IGH_GeometricGoo or object
        /// enters the brep branch first. If there are no breps, that request returns false without
        /// trying the curve.
        /// </summary>
        public override bool CastTo<T>(out T target)
        {
            if (typeof(T).IsAssignableFrom(GH_TypeLib.t_gh_brep))
            {
                // Only the first solid is returned; with none, the cast fails.
                if (_centreBreps == null || _centreBreps.Count == 0)
                {
                    target = default;
                    return false;
                }
                object temp = new GH_Brep(_centreBreps[0]);

                target = (T)temp;

                return true;
            }
            // Reached only when T cannot hold GH_Brep; the centreline is wrapped as it is.
            if (typeof(T).IsAssignableFrom(GH_TypeLib.t_gh_curve))
            {
                object temp = new GH_Curve(_centreLine);

                target = (T)temp;

                return true;
            }

            // Both integer branches yield the member's Id, once wrapped in GH_Integer and once as
            // a plain int.
            if (typeof(T).IsAssignableFrom(GH_TypeLib.t_gh_int))
            {
                object temp = new GH_Integer(Value.Id);

                target = (T)temp;
                return true;
            }

            if (typeof(T).IsAssignableFrom(GH_TypeLib.t_int32))
            {
                object temp = Value.Id;
                target = (T)temp;
                return true;
            }
            
            target = default;
            return false;
        }


        public override IGH_GeometricGoo DuplicateGeometry()
        {
            return new GH_IdeaConnectedMember(this);
        }

        /// <summary>
        /// Each brep is duplicated before transforming so the cached breps keep their position. A
        /// null list gives BoundingBox.Unset, while an empty list leaves the result at
        /// BoundingBox.Empty.
        /// </summary>
        public override BoundingBox GetBoundingBox(Transform xform)
        {
            if (_centreBreps != null)
            {
                var bb = BoundingBox.Empty;
                foreach(Brep b in _centreBreps)
                {
                    var B = b.DuplicateBrep();
                    B.Transform(xform);
                    bb.Union(B.GetBoundingBox(false));
                }

                return bb;
            }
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

        /// <summary>
        /// Draws only the centreline, in the preview wire colour, and draws nothing when it is
        /// null.
        /// </summary>
        public void DrawViewportWires(GH_PreviewWireArgs args)
        {
            if (_centreLine != null)
            {
                args.Pipeline.DrawCurve(_centreLine, args.Color);
            }

        }
        /// <summary>
        /// Stores whatever Value.Volume returns; this method makes no copy of its own.
        /// </summary>
        private void GetBreps()
        {
            _centreBreps = Value.Volume;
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
            return Value.DeserializeXML();
        }
        public int Id { get { return Value.Id; } }
        public string Name { get { return Value.Name; } }
        /// <summary>
        /// Value.Guid in Guid.ToString's default hyphenated form.
        /// </summary>
        public string UId { get { return Value.Guid.ToString(); } }

        /// <summary>
        /// Starts from the first brep's box and unions the rest. For example, cubes spanning 0 to
        /// 10 and 10 to 20 along X give a box running from 0 to 20. A null or empty list gives
        /// BoundingBox.Unset, and the false argument asks RhinoCommon for the faster, possibly
        /// looser box.
        /// </summary>
        public override BoundingBox Boundingbox
        {
            get
            {
                if(_centreBreps != null && _centreBreps.Count > 0)
                {
                    var bb = _centreBreps[0].GetBoundingBox(false);
                    for (int i = 1; i < _centreBreps.Count; i++)
                    {
                        bb.Union(_centreBreps[i].GetBoundingBox(false));
                    }
                    return bb;
                }
                return BoundingBox.Unset;
            }
        }
    }
}

/*
 * Wraps a RhinoConnectedMember as Grasshopper geometry. Both non-default constructors cache the
 * member's Volume breps and Centreline curve in private fields. These caches, not the wrapped
 * member, feed casting, bounding boxes and the centre-line preview. CastTo lets the member stand
 * in for a Brep, a curve or its integer Id. The parameterless constructor fills neither cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino.RhinoObjects;
using PrideZa.IOM2Rhino.OpenModelRS;
using VeltaLio.GHGoo.Interfaces;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Grasshopper wrapper around <see cref="RhinoConnectedMember"/>
    /// </summary>
    public class GH_IdeaConnectedMember : GH_GeometricGoo<RhinoConnectedMember>, IGH_XmlOutputObject, IGH_CuttingObject ,IGH_ConnectedPart, IGH_IdeaOpenObject
    {
        /// <summary>
        /// Cached from Value.Volume; the first brep is what a GH_Brep cast returns.
        /// </summary>
        private List<Brep> _centreBreps;
        private Curve _centreLine;

        #region Constructors
        public GH_IdeaConnectedMember()
        {
        }

        public GH_IdeaConnectedMember(RhinoConnectedMember connectedMember) : base(connectedMember)
        {
            // The caches must be filled here because every later member reads the fields rather
            // than Value.Volume or Value.Centreline.
            GetBreps();
            GetCentreLine();

        }

        public GH_IdeaConnectedMember(GH_IdeaConnectedMember ghConnectedMember) : base(ghConnectedMember.Value)
        {
            GetBreps();
            GetCentreLine();
        }

        #endregion

        public override string ToString()
        {
            return this.Value.ToString();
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

        public override bool CastTo<T>(out T target)
        {
            
            // Checks run in order and use IsAssignableFrom on T. A request for a general target
            // such as object or IGH_Goo therefore matches this first branch and yields a GH_Brep
            // of the first volume brep. This branch indexes _centreBreps[0], so it needs at least
            // one cached brep.
            if (typeof(T).IsAssignableFrom(typeof(Grasshopper.Kernel.Types.GH_Brep)))
            {
                object brep = new GH_Brep(_centreBreps[0]);
                target = (T)brep;
                return true;
            }
            else if (typeof(T).IsAssignableFrom(typeof(Grasshopper.Kernel.Types.GH_Curve)))
            {
                object curve = new GH_Curve(_centreLine);
                target = (T)curve;
                return true;
            }
            else if (typeof(T).IsAssignableFrom(typeof(Grasshopper.Kernel.Types.GH_Integer)))
            {
                object curve = new GH_Integer(Value.Id);
                target = (T)curve;
                return true;
            }
            else if (typeof(T).IsAssignableFrom(typeof(int)))
            {
                // Plain int is checked last; the Id is boxed and then unboxed to T.
                object curve = Value.Id;
                target = (T)curve;
                return true;
            }
            target = default(T);
            return false;


        }

        public override IGH_GeometricGoo DuplicateGeometry()
        {
            // Rebuilds from the same Value, so both caches are read again from Volume and
            // Centreline.
            return new GH_IdeaConnectedMember(this);
        }

        public override BoundingBox GetBoundingBox(Transform xform)
        {
            if (_centreBreps != null)
            {

                BoundingBox allBBox = BoundingBox.Empty;
                foreach (var centreBrep in _centreBreps)
                {
                    // Each brep is duplicated before transforming so the cached geometry is not
                    // moved. Bounding boxes use the fast, non-accurate estimate.
                    var brep = centreBrep.DuplicateBrep();
                    brep.Transform(xform);
                    allBBox.Union(brep.GetBoundingBox(false));
                }
                return allBBox;
            }
            // A null cache gives Unset, while an empty list returns the Empty box unchanged.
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
            // Only the centre line is previewed, and nothing is drawn when it is null.
            if(_centreLine != null)
                args.Pipeline.DrawCurve(_centreLine, args.Color);
        }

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
            // XML output is the default; passing true selects Value.DeserializeJson.
            if (Json)
                return Value.DeserializeJson();
            else
                return Value.DeserializeXML();
        }

        public int Id => Value.Id;
        public string Name => Value.Name;
        public string UId => Value.Guid.ToString();

        public override BoundingBox Boundingbox
        {
            get
            {
                // Unlike GetBoundingBox, an empty list also returns Unset here. Example: three
                // breps give the union of their three quick boxes.
                if (_centreBreps != null && _centreBreps.Count > 0)
                {
                BoundingBox allBBox = _centreBreps[0].GetBoundingBox(false);
                for (int i = 1; i < _centreBreps.Count; i++)
                {
                    allBBox.Union(_centreBreps[i].GetBoundingBox(false));
                }
                return allBBox;
                }
                return BoundingBox.Unset;
            }
        }

    }
}

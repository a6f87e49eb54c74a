/*
 * Wraps a RhinoBoltGrid as previewable Grasshopper geometry. The constructors copy the grid's bolt
 * positions into the internal Positions list, and that list alone drives the bounding box,
 * clipping box and viewport drawing. Id, Name, UId and GetXmlString read the wrapped grid instead.
 * The wrapper can be neither cast to other types nor transformed or morphed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel;
using Rhino;
using Rhino.DocObjects;
using Rhino.Display;
using Rhino.Geometry;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino.RhinoObjects;
using PrideZa.IOM2Rhino.OpenModelRS;
using VeltaLio.GHGoo.Interfaces;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Grasshopper wrapper around <see cref="RhinoBoltGrid"/>
    /// </summary>
    public class GH_IdeaBoltGrid : GH_GeometricGoo<RhinoBoltGrid>, IGH_PreviewData, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        #region Constructors
        public GH_IdeaBoltGrid()
        {
        }

        public GH_IdeaBoltGrid(RhinoBoltGrid BoltGrid) : base(BoltGrid)
        {
            // Positions gets its own list, so later edits to it do not touch the wrapped grid's
            // collection. The parameterless constructor leaves Positions null.
            Positions = new List<Point3d>(BoltGrid.Positions);
        }

        public GH_IdeaBoltGrid(GH_IdeaBoltGrid ghBoltGrid) : base(ghBoltGrid.Value)
        {
            Positions = new List<Point3d>(ghBoltGrid.Positions);
        }

        #endregion

        public override string ToString()
        {
            return this.Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaBoltGrid(this);
        }

        public override bool IsValid => true;

        public override string TypeDescription => "IdeaBoltGrid";

        public override string TypeName => "IDEAStatiCaPoint";

        public override bool CastTo<T>(out T target)
        {
            target = default(T);
            // Every cast request is refused, whatever T is.
            return false;
        }

        public BoundingBox ClippingBox => Boundingbox;
        /// <summary>
        /// Recomputed from Positions on every read.
        /// </summary>
        public override BoundingBox Boundingbox => new BoundingBox(Positions);

        internal List<Point3d> Positions;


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
            return new GH_IdeaBoltGrid(this);
        }

        public override BoundingBox GetBoundingBox(Transform xform)
        {
            var points = new List<Point3d>(Positions);
            // Point3d is a struct, so each point is transformed as a local copy and written back
            // into the copied list; Positions itself stays unchanged.
            for (int i = 0; i < points.Count; i++)
            {
                var point = points[i];
                point.Transform(xform);
                points[i] = point;
            }
            var bb = new BoundingBox(points);
            // MakeValid reorders the min and max corners if the transform left them swapped.
            bb.MakeValid();
            return bb;
        }

        public override IGH_GeometricGoo Transform(Transform xform)
        {
            // Returns null instead of a transformed copy; Morph does the same.
            return null;
        }

        public override IGH_GeometricGoo Morph(SpaceMorph xmorph)
        {
            return null;
        }

        public void DrawViewportWires(GH_PreviewWireArgs args)
        {
            // Points are drawn as active-point markers of size 5 in the wire colour. The mesh pass
            // draws the same points in the material's diffuse colour.
            args.Pipeline.DrawPoints(Positions, PointStyle.ActivePoint, 5, args.Color);
        }

        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            args.Pipeline.DrawPoints(Positions, PointStyle.ActivePoint, 5, args.Material.Diffuse);
        }
        public string GetXmlString(bool Json = false)
        {
            // Picks Value.DeserializeJson when Json is true, otherwise Value.DeserializeXML, so
            // XML is the default.
            if (Json)
                return Value.DeserializeJson();
            else
                return Value.DeserializeXML();
        }

        #region Properties

        public int Id => Value.Id;
        public string Name => Value.Name;
        public string UId => Value.Guid.ToString();

        #endregion
    }
}

/*
 * Wraps a RhinoBoltGrid as geometric Grasshopper goo whose only geometry is its own copy of the
 * bolt positions, taken when the wrapper is built. Those points drive both bounding boxes and the
 * viewport preview, where each is drawn as an X marker. Text output and the Id, Name and UId
 * values come from the wrapped grid. Casting, transforming and morphing produce nothing, so the
 * grid stays where it was created.
 */
using PrideZa.IOM2Rhino;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel;
using System;
using Rhino.Geometry;
using System.Collections.Generic;
using Rhino.Display;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Result;
using SyneLin.OpenModel;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;
using IdeaStatiCaPlugin;
using VeltaLio.Goo;
using System.Xml.Linq;
using PrideZa.BimApi.Extensions;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaBoltGrid : GH_GeometricGoo<RhinoBoltGrid>, IGH_PreviewData, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        /// <summary>
        /// This list is separate from the grid's, so changes to BoltGrid.Positions after
        /// construction are not seen here. It stays null with the parameterless constructor.
        /// </summary>
        internal List<Point3d> Positions;

        public GH_IdeaBoltGrid() : base() { }

        public GH_IdeaBoltGrid(RhinoBoltGrid BoltGrid) : base(BoltGrid)
        {
            // Copies the points into a new list so that this wrapper's list is independent of the
            // grid's.
            Positions = new List<Point3d>(BoltGrid.Positions);
        }

        public GH_IdeaBoltGrid(GH_IdeaBoltGrid ghBoltGrid) : base(ghBoltGrid.Value) {
            // Copies the source wrapper's list rather than re-reading Value, so the duplicate
            // keeps exactly the points the source had.
            Positions = new List<Point3d>(ghBoltGrid.Positions);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaBoltGrid(this);
        }


        public override bool IsValid => true;

        public override string TypeDescription => "IdeaBoltGrid";

        public override string TypeName => "IDEAStatiCaPoint";

        /// <summary>
        /// Every cast request fails, and target is left at its default.
        /// </summary>
        public override bool CastTo<T>(out T target)
        {
            target = default;
            return false;
        }


        public BoundingBox ClippingBox => Boundingbox;

        /// <summary>
        /// Box spanning the minimum and maximum coordinates of all positions, recomputed on each
        /// access.
        /// </summary>
        public override BoundingBox Boundingbox => new BoundingBox(Positions);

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

        /// <summary>
        /// Works on a copy of the list. Because Point3d is a value type, each element is read,
        /// transformed and written back, which leaves Positions unmoved. Example: points (0,0,0)
        /// and (10,0,0) translated by (0,0,5) give a box from (0,0,5) to (10,0,5). MakeValid puts
        /// min and max back in increasing order if the transform flipped them.
        /// </summary>
        public override BoundingBox GetBoundingBox(Transform xform)
        {
            var positions = new List<Point3d>(Positions);
            for (int i = 0; i < positions.Count; i++)
            {
                var position = positions[i];
                position.Transform(xform);
                positions[i] = position;
            }
            var box = new BoundingBox(positions);
            box.MakeValid();
            return box;
        }

        /// <summary>
        /// Returns null rather than a moved copy; the stored points are never changed here.
        /// </summary>
        public override IGH_GeometricGoo Transform(Transform xform)
        {
            return null;
        }

        public override IGH_GeometricGoo Morph(SpaceMorph xmorph)
        {
            return null;
        }

        /// <summary>
        /// Draws each position as an X of size 5 in the wire colour. DrawViewportMeshes draws the
        /// same markers in the material's diffuse colour, so both preview passes show them.
        /// </summary>
        public void DrawViewportWires(GH_PreviewWireArgs args)
        {
            args.Pipeline.DrawPoints(Positions, PointStyle.X, 5, args.Color);
        }

        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            args.Pipeline.DrawPoints(Positions, PointStyle.X, 5, args.Material.Diffuse);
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
        /// The grid's Guid in Guid.ToString's default hyphenated form.
        /// </summary>
        public string UId { get { return Value.Guid.ToString(); } }

    }
}

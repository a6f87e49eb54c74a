/*
 * Wraps a RhinoWeld as Grasshopper geometric goo whose preview and bounds come only from the
 * weld's straight centre line. The RhinoWeld constructor and the copy constructor cache that line
 * in Centre. The bounding-box and drawing members read Centre rather than Value. CastTo reports
 * failure for every target type, so this goo converts to no other Grasshopper type.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Geometry3D;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.OpenModelRS;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo.Interfaces;
using VeltaLio.GHGoo.Tools;
using Rhino.Display;
using Rhino.Geometry;
using System;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaWeld : GH_GeometricGoo<RhinoWeld>, IGH_PreviewData, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        /// <summary>
        /// Straight axis of the weld. The parameterless constructor leaves it unset, and every
        /// bounding-box and drawing member reads it.
        /// </summary>
        internal LineCurve Centre;

        public GH_IdeaWeld() : base() { }
        public GH_IdeaWeld(RhinoWeld Weld) : base(Weld)
        {
            Centre = Weld.Line;
        }

        /// <summary>
        /// The copy reads Value.Line again rather than taking ghWeld.Centre, so it picks up
        /// whatever line the shared weld holds at the moment of copying.
        /// </summary>
        public GH_IdeaWeld(GH_IdeaWeld ghWeld) : base(ghWeld.Value)
        {
            Centre = ghWeld.Value.Line;
        }

        public override string ToString()
        {
            return this.Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaWeld(this);
        }


        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IdeaWeld"; }
        }

        public override string TypeName
        {
            get { return "IDEAStatiCaWeld"; }
        }

        public override bool CastTo<T>(out T target)
        {
            // The null-forgiving default avoids a nullable warning. The target gets its default
            // value, and false is returned for every T.
            target = default!;
            return false;
        }

        public BoundingBox ClippingBox
        {
            get { return Boundingbox; }
        }

        /// <summary>
        /// The start point is used as the minimum corner and the end point as the maximum. This
        /// encloses the line only when no end coordinate is smaller than the matching start
        /// coordinate.
        /// </summary>
        public override BoundingBox Boundingbox
        {
            get { return new BoundingBox(Centre.PointAtStart, Centre.PointAtEnd); }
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
            return new GH_IdeaWeld(this);
        }
        public override BoundingBox GetBoundingBox(Transform xform)
        {
            // Works on a duplicate so that Centre itself is not moved. Duplicate returns
            // GeometryBase, hence the cast back to LineCurve.
            Rhino.Geometry.LineCurve newCentre = (Rhino.Geometry.LineCurve)Centre.Duplicate();
            newCentre.Transform(xform);

            BoundingBox b = new BoundingBox(newCentre.PointAtStart, newCentre.PointAtEnd);

            // Fixes corners that the transform has swapped. For example, start (5,0,0) and end
            // (1,2,0) give min (5,0,0) and max (1,2,0); MakeValid turns them into (1,0,0) and
            // (5,2,0).
            b.MakeValid();
            return b;
        }

        public override IGH_GeometricGoo Transform(Transform xform)
        {
            return null;
        }

        public override IGH_GeometricGoo Morph(SpaceMorph xmorph)
        {
            return null;
        }
        #region drawing
        public void DrawViewportWires(GH_PreviewWireArgs args)
        {
            args.Pipeline.DrawCurve(Centre, args.Color);
        }

        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            // The shaded pass draws only the line, coloured with the material's diffuse colour.
            args.Pipeline.DrawCurve(Centre, args.Material.Diffuse);
        }

        #endregion
        public string GetXmlString(bool Json = false)
        {
            if (Json)
                return Value.DeserializeJson();
            return Value.DeserializeXML();
        }
        #region IGH_OpenModelObject interface
        public int Id { get => Value.Id; }

        public string Name { get => Value.Name; }

        public string UId { get => Value.Guid.ToString(); }
        #endregion
    }
}

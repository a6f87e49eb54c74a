/*
 * Wraps a RhinoWeld as Grasshopper geometric data, caching the weld's Line as the LineCurve Centre
 * when built with a value. Bounding boxes and both preview passes use only that curve. The wire
 * pass draws it in the wire colour and the shaded pass in the material's diffuse colour. CastTo
 * converts to no type, and the text output and identity members read from the wrapped weld.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

using Rhino.Geometry;
using Rhino.Display;

using VeltaLio.GHGoo.Components;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaWeld : GH_GeometricGoo<RhinoWeld>, IGH_PreviewData, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {

        #region private properties
        /// <summary>
        /// Assigned only by the value and copy constructors. The copy constructor takes Line from
        /// the source's Value, not from the source's Centre.
        /// </summary>
        internal LineCurve Centre;
        #endregion
        #region constructor
        public GH_IdeaWeld()
        {

        }

        public GH_IdeaWeld(RhinoWeld Weld) : base(Weld)
        {
            Centre = Weld.Line;
        }

        public GH_IdeaWeld(GH_IdeaWeld ghWeld) : base(ghWeld.Value)
        {
            Centre = ghWeld.Value.Line; 
        }
        #endregion

        #region iGooMembers
        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaWeld(this);
        }

        public override bool IsValid => true;
        public override string TypeDescription { get => "IdeaWeld"; }
        public override string TypeName { get => "IDEAStatiCaWeld"; }

        

        /// <summary>
        /// Every target type fails, leaving target at its default.
        /// </summary>
        public override bool CastTo<T>(out T target)
        {
            target = default(T);
            return false;
        }

        public BoundingBox ClippingBox
        {
            get
            {
                return Boundingbox;
            }
        }

        /// <summary>
        /// A straight segment lies between its two ends, so a box around the start and end points
        /// encloses the whole weld line.
        /// </summary>
        public override BoundingBox Boundingbox => new BoundingBox(new Point3d[] { Centre.PointAtStart, Centre.PointAtEnd });

        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            return true;
        }

        public override IGH_GeometricGoo DuplicateGeometry()
        {
            return new GH_IdeaWeld(this);
        }

        public override BoundingBox GetBoundingBox(Transform xform)
        {
            // The curve is duplicated so the transform leaves Centre untouched. The result is cast
            // back to LineCurve because DuplicateCurve returns the base Curve type.
            LineCurve lineCurve = (LineCurve)Centre.DuplicateCurve();
            lineCurve.Transform(xform);
            BoundingBox boundingBox = new BoundingBox(lineCurve.PointAtStart, lineCurve.PointAtEnd);
            boundingBox.MakeValid();
            return boundingBox;
        }

        public override IGH_GeometricGoo Transform(Transform xform)
        {
            return null;
        }

        public override IGH_GeometricGoo Morph(SpaceMorph xmorph)
        {
            return null;
        }
        #endregion

        public void DrawViewportWires(GH_PreviewWireArgs args)
        {
            args.Pipeline.DrawCurve(this.Centre, args.Color);
        }

        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            args.Pipeline.DrawCurve(this.Centre, args.Material.Diffuse);
        }

        public string GetXmlString(bool Json = false)
        {
            if (Json) return Value.DeserializeJson();
            return Value.DeserializeXML();
        }
        public int Id => Value.Id;
        public string Name => Value.Name;

        public string UId => Value.Guid.ToString();

    }
}

/*
 * Wraps a RhinoPoint as Grasshopper geometric data, caching its Location as the Point3d
 * JointPosition when built with a value. Bounding boxes, the shaded preview and casting all read
 * that cached position rather than the wrapped point. The copy constructor re-reads Location from
 * the source's Value. The parameterless constructor leaves JointPosition at the Point3d default of
 * the origin.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using Rhino.Geometry;
using Rhino.Display;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaPoint : GH_GeometricGoo<RhinoPoint>, IGH_PreviewData, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        internal Point3d JointPosition;
        public GH_IdeaPoint()
        {
        }

        public GH_IdeaPoint(RhinoPoint Point) : base(Point)
        {
            JointPosition = new Point3d(Point.Location);
        }

        public GH_IdeaPoint(GH_IdeaPoint ghJoint) : base(ghJoint.Value)
        {
            JointPosition = new Point3d(ghJoint.Value.Location);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaPoint(this);
        }

        public override bool IsValid => true;
        public override string TypeDescription => "IdeaPoint";
        public override string TypeName => "IDEAStatiCaPoint";

        public override bool CastTo<T>(out T target)
        {
            // The checks run in order. A request for object or IGH_Goo matches GH_Point first, so
            // it receives a GH_Point. Only targets that GH_Point cannot satisfy, such as Point3d
            // or ValueType, reach the second test, and anything else returns default and false.
            if (typeof(T).IsAssignableFrom(typeof(GH_Point)))
            {
                object ptr = new GH_Point(JointPosition);
                target = (T)ptr;
                return true;
            }
            if (typeof(T).IsAssignableFrom(typeof(Point3d)))
            {
                object ptr = new Point3d(JointPosition);
                target = (T)ptr;
                return true;
            }
            target = default(T);
            return false;
        }

        public BoundingBox ClippingBox => Boundingbox;

        /// <summary>
        /// Both corners sit at JointPosition, so the box has zero size.
        /// </summary>
        public override BoundingBox Boundingbox => new BoundingBox(JointPosition, JointPosition);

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
            return new GH_IdeaPoint(this);
        }

        public override BoundingBox GetBoundingBox(Transform xform)
        {
            // Point3d is a struct, so only this local copy is transformed and JointPosition is
            // unchanged.
            Point3d point3d = JointPosition;
            point3d.Transform(xform);
            BoundingBox boundingBox = new BoundingBox(point3d, point3d);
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

        public void DrawViewportWires(GH_PreviewWireArgs args)
        {

        }

        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            // The wire pass draws nothing, so the point appears only in the shaded pass, as a size
            // 5 triangle in the material's diffuse colour.
            args.Pipeline.DrawPoint(JointPosition, PointStyle.Triangle, 5, args.Material.Diffuse);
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

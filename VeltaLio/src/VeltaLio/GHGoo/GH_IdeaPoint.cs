/*
 * Wraps a RhinoPoint as geometric goo so a joint location can be previewed, bounded, cast and
 * exported. Both constructors that take data copy the point's Location into JointPosition.
 * Bounding boxes, the casts and drawing read that field, while Id, Name, UId and text export read
 * Value.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.OpenModelRS;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo.Interfaces;
using Rhino.Display;
using Rhino.Geometry;
using System;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaPoint : GH_GeometricGoo<RhinoPoint>, IGH_PreviewData, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        /// <summary>
        /// Point3d is a struct, so this field holds its own copy of the location, separate from
        /// Value.
        /// </summary>
        internal Point3d JointPosition;

        public GH_IdeaPoint() : base() { }
        public GH_IdeaPoint(RhinoPoint Point) : base(Point)
        {
            // Builds a fresh Point3d from Location, so later changes to JointPosition do not reach
            // the wrapped point.
            JointPosition = new Point3d(Point.Location);
        }

        public GH_IdeaPoint(GH_IdeaPoint ghJoint) : base(ghJoint.Value)
        {
            // Reads Location from the source's Value rather than copying ghJoint.JointPosition, so
            // the duplicate matches the wrapped point as it is now.
            JointPosition = new Point3d(ghJoint.Value.Location);
        }

        public override string ToString()
        {
            return this.Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaPoint(this);
        }


        public override bool IsValid
        {
            get
            {
                return true;
            }
        }

        public override string TypeDescription
        {
            get { return "IdeaPoint"; }
        }

        public override string TypeName
        {
            get { return "IDEAStatiCaPoint"; }
        }

        public override bool CastTo<T>(out T target)
        {
            // Two targets are served. T may be the type GH_TypeLib.t_gh_point holds or any base of
            // it, which gives a GH_Point wrapper. Otherwise, T may be the type t_rc_point3d holds
            // or any base of it, which gives the bare Point3d. Any other T gives default and
            // false.
            if (typeof(T).IsAssignableFrom(GH_TypeLib.t_gh_point))
            {
                object ptr = new GH_Point(JointPosition);
                target = (T)ptr;
                return true;
            }
            else if (typeof(T).IsAssignableFrom(GH_TypeLib.t_rc_point3d))
            {
                // Boxing the struct hands the caller a copy, so changes to the cast result leave
                // JointPosition alone.
                object ptr = JointPosition;
                target = (T)ptr;
                return true;
            }
            target = default!;
            return false;
        }

        public BoundingBox ClippingBox
        {
            get { return Boundingbox; }
        }

        public override BoundingBox Boundingbox
        {
            // A zero-size box whose Min and Max are both the joint.
            get { return new BoundingBox(JointPosition, JointPosition); }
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
            return new GH_IdeaPoint(this);
        }
        public override BoundingBox GetBoundingBox(Transform xform)
        {
            // The local is a copy of the struct, so transforming it leaves JointPosition
            // untouched. For example, translating (2,3,4) by (1,0,0) gives a box with Min and Max
            // both at (3,3,4).
            Point3d newPoint = JointPosition;
            newPoint.Transform(xform);

            BoundingBox b = new BoundingBox(newPoint, newPoint);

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

        }

        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            // Draws the joint as a round dot of size 5 in the material's diffuse colour.
            args.Pipeline.DrawPoint(JointPosition, PointStyle.RoundSimple, 5, args.Material.Diffuse);
        }

        #endregion

        /// <summary>
        /// Returns the value's DeserializeJson text when Json is true, otherwise its DeserializeXML
        /// text.
        /// </summary>
        public string GetXmlString(bool Json = false)
        {
            if (Json)
                return Value.DeserializeJson();
            return Value.DeserializeXML();
        }

        #region IGH_OpenModelObject interface
        public int Id { get => Value.Id; }

        public string Name { get => Value.Name; }

        /// <summary>
        /// Guid in its default hyphenated 8-4-4-4-12 string form.
        /// </summary>
        public string UId { get => Value.Guid.ToString(); }
        #endregion
    }
}

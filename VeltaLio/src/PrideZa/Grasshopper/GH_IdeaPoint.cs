/*
 * Wraps a RhinoPoint as Grasshopper geometry so it can travel along wires, show as a dot in the
 * viewport, be cast to a standard point, and be exported as XML or JSON. The value-taking
 * constructors read the point's location once into JointPosition. Bounding boxes, the preview and
 * the casts all work from that cached Point3d. Id, Name, UId and the text export read the wrapped
 * value directly.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.Plugin;
using Rhino.Geometry;
using System;
using System.Drawing;
using PrideZa.IOM2Rhino;
using SAF.Library.OpenModel.Geometry3D;
using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino.Projects;

namespace PrideZa.Grasshopper
{
    public class GH_IdeaPoint : GH_GeometricGoo<RhinoPoint>, IGH_PreviewData, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        /// <summary>
        /// Cached location of the wrapped point, set by the value-taking constructors; the
        /// parameterless constructor leaves it at the Point3d default, the origin.
        /// </summary>
        internal Point3d JointPosition;

        #region constructors
        public GH_IdeaPoint() { }
        public GH_IdeaPoint(RhinoPoint Point) : base(Point) { JointPosition = new Point3d(Point.Location); }

        public GH_IdeaPoint(GH_IdeaPoint ghJoint) : base(ghJoint.Value) { JointPosition = new Point3d(ghJoint.Value.Location); }
        #endregion

        #region properties
        public override string ToString() => Value.ToString();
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


        #endregion properties

        #region Loading and Casting
        public override bool CastTo<T>(out T target)
        {

            // The branches run in order, and each tests whether T can hold the produced object. A
            // broad T such as object or IGH_Goo therefore receives a GH_Point. For T = Point3d the
            // first test fails, because a GH_Point is not a Point3d, and the second branch returns
            // the raw struct.
            if (typeof(T).IsAssignableFrom(GH_TypeLib.t_gh_point))
            {
                object ptr = new GH_Point(JointPosition);
                target = (T)ptr;
                return true;
            }
            else if (typeof(T).IsAssignableFrom(GH_TypeLib.t_rc_point3d))
            {
                object pt = JointPosition;
                target = (T)pt;
                return true;
            }
            // Any other target type reports failure and leaves target at its default.
            target = default(T);
            return false;
        }
        #endregion casting and Loading

        #region Drawing Methods
        public Rhino.Geometry.BoundingBox ClippingBox { get => Boundingbox; }
        /// <summary>
        /// Degenerate box whose minimum and maximum are both JointPosition, so it has zero size.
        /// </summary>
        public override Rhino.Geometry.BoundingBox Boundingbox { get => new Rhino.Geometry.BoundingBox(JointPosition, JointPosition); }

        #endregion Drawing Methods

        #region Reading and Writing
        public override bool Read(GH_IO.Serialization.GH_IReader reader) { return false; }
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        #endregion Reading and Writing

        #region Transformation

        public override IGH_GeometricGoo DuplicateGeometry()
        {
            return new GH_IdeaPoint(this);
        }

        public override BoundingBox GetBoundingBox(Transform xform)
        {
            // Point3d is a struct, so transforming this local copy leaves JointPosition unchanged.
            Point3d p = JointPosition;
            p.Transform(xform);
            var ptbbx = new Rhino.Geometry.BoundingBox(p, p);
            // MakeValid keeps the box's minimum from lying above its maximum before the box is
            // returned.
            ptbbx.MakeValid();
            return ptbbx;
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
        /// <summary>
        /// The wire pass draws nothing; the point is drawn only in the shaded pass below.
        /// </summary>
        public void DrawViewportWires(GH_PreviewWireArgs args)
        {
        }

        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            // Draws a round dot five pixels wide in the material's diffuse colour.
            args.Pipeline.DrawPoint(this.JointPosition, Rhino.Display.PointStyle.RoundSimple, 5, args.Material.Diffuse);
        }

        #endregion Preview Methods

        /// <summary>
        /// With Json set, returns the wrapped value's DeserializeJson result; otherwise returns its
        /// DeserializeXML result.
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
        /// Guid.ToString() gives the 36-character hyphenated form.
        /// </summary>
        public string UId => Value.Guid.ToString();
    }
}

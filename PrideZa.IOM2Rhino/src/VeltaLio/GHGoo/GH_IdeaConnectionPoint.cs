/*
 * Wraps a RhinoConnectionPoint as geometric Grasshopper goo whose geometry is one point, copied
 * from the connection point's Location when the wrapper is built. That point serves as a cast
 * result, as a zero-size bounding box and as an X marker drawn in the mesh preview pass. Text
 * output comes from DeserializeJson or DeserializeXML on the wrapped value, and Transform and
 * Morph return null.
 */
using PrideZa.IOM2Rhino.RhinoObjects;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel;
using System;
using Rhino.Geometry;
using Rhino.Display;
using VeltaLio.GHGoo.Interfaces;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Connection;
using IdeaStatiCaPlugin;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaConnectionPoint : GH_GeometricGoo<RhinoConnectionPoint>, IGH_PreviewData, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        /// <summary>
        /// Set by both value-taking constructors; the parameterless one leaves it at Point3d's zero
        /// default.
        /// </summary>
        internal Point3d JointPosition;

        public GH_IdeaConnectionPoint() : base() { }

        public GH_IdeaConnectionPoint(RhinoConnectionPoint connectionPoint) : base(connectionPoint)
        {
            JointPosition = new Point3d(connectionPoint.Location);
        }

        /// <summary>
        /// Re-reads Location from the shared Value rather than copying ghJoint.JointPosition.
        /// </summary>
        public GH_IdeaConnectionPoint(GH_IdeaConnectionPoint ghJoint) : base(ghJoint.Value) {
            JointPosition = new Point3d(ghJoint.Value.Location);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaConnectionPoint(this);
        }


        public override bool IsValid => true;

        public override string TypeDescription => "IdeaConnectionPoint";

        public override string TypeName => "IDEAStatiCaConnectionPoint";

        /// <summary>
        /// A GH_Point request wraps the joint position, a Point3d request returns the point itself,
        /// and anything else fails with target at its default. The GH_Point test comes first, so a
        /// base type such as IGH_Goo receives a GH_Point.
        /// </summary>
        public override bool CastTo<T>(out T target)
        {

            if (typeof(T).IsAssignableFrom(GH_TypeLib.t_gh_point))
            {
                target = (T)(object)new GH_Point(JointPosition);
                return true;
            }

            if (typeof(T).IsAssignableFrom(GH_TypeLib.t_rc_point3d))
            {
                target = (T)(object)JointPosition;
                return true;
            }

            target = default;
            return false;
        }


        public BoundingBox ClippingBox => Boundingbox;

        /// <summary>
        /// Min and max are the same point, which gives a box of zero size.
        /// </summary>
        public override BoundingBox Boundingbox => new BoundingBox(JointPosition, JointPosition);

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
            return new GH_IdeaConnectionPoint(this);
        }

        /// <summary>
        /// jp is a copy, because Point3d is a value type, so JointPosition is left unmoved.
        /// Example: (1,2,3) translated by (10,0,0) gives a box with both corners at (11,2,3).
        /// </summary>
        public override BoundingBox GetBoundingBox(Transform xform)
        {
            var jp = JointPosition;
            jp.Transform(xform);
            var box = new BoundingBox(jp, jp);
            box.MakeValid();
            return box;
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
        /// Draws nothing; the point appears only through DrawViewportMeshes.
        /// </summary>
        public void DrawViewportWires(GH_PreviewWireArgs args)
        {
        }

        /// <summary>
        /// Draws an X marker of size 5 in the material's diffuse colour.
        /// </summary>
        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            args.Pipeline.DrawPoint(JointPosition, PointStyle.X, 5, args.Material.Diffuse);
        }
        /// <summary>
        /// Json defaults to false, which selects DeserializeXML.
        /// </summary>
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
        public string UId { get { return Value.Guid.ToString(); } }

    }
}

/*
 * Wraps a RhinoConnectionPoint as Grasshopper geometry represented by a single point. The
 * constructors store the connection's Location as JointPosition. That field then drives casting to
 * GH_Point or Point3d, the degenerate bounding box and the viewport marker. Id, Name, UId and
 * GetXmlString read the wrapped connection.
 */
using System;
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
    /// Grasshopper wrapper around <see cref="RhinoConnectionPoint"/>
    /// </summary>
    public class GH_IdeaConnectionPoint : GH_GeometricGoo<RhinoConnectionPoint>, IGH_PreviewData, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        #region Constructors
        public GH_IdeaConnectionPoint()
        {
        }

        public GH_IdeaConnectionPoint(RhinoConnectionPoint connectionPoint) : base(connectionPoint)
        {
            // The parameterless constructor leaves JointPosition at the default Point3d, which is
            // the origin.
            JointPosition = new Point3d(connectionPoint.Location);
        }

        public GH_IdeaConnectionPoint(GH_IdeaConnectionPoint ghJoint) : base(ghJoint.Value)
        {
            // The copy is taken from the source's Value.Location, not from its JointPosition
            // field, so any change made to that field is not carried over.
            JointPosition = new Point3d(ghJoint.Value.Location);
        }

        #endregion

        public override string ToString()
        {
            return this.Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaConnectionPoint(this);
        }

        public override bool IsValid => true;

        public override string TypeDescription => "IdeaConnectionPoint";

        public override string TypeName => "IDEAStatiCaConnectionPoint";

        public override bool CastTo<T>(out T target)
        {
            // GH_Point is tried first, so a request for object or IGH_Goo receives a GH_Point. A
            // raw Point3d is returned only when T accepts Point3d but not GH_Point.
            if (typeof(T).IsAssignableFrom(typeof(GH_Point)))
            {
                object point = new GH_Point(JointPosition);
                target = (T)point;
                return true;
            }
            else if(typeof(T).IsAssignableFrom(typeof(Point3d)))
            {
                object point = JointPosition;
                target = (T)point;
                return true;
            }
            target = default(T);
            return false;
            
        }

        public BoundingBox ClippingBox => Boundingbox;
        /// <summary>
        /// A zero-size box with both corners at the joint, for example (1,2,3) to (1,2,3).
        /// </summary>
        public override BoundingBox Boundingbox => new BoundingBox(JointPosition, JointPosition);

        internal Point3d JointPosition;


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

        public override BoundingBox GetBoundingBox(Transform xform)
        {
            var point = JointPosition;
            // Point3d is a struct, so transforming the local copy leaves JointPosition untouched.
            point.Transform(xform);
            var bb = new BoundingBox(point, point);
            bb.MakeValid();
            return bb;
        }

        public override IGH_GeometricGoo Transform(Transform xform)
        {
            // No transformed copy is produced; callers receive null, and Morph does the same.
            return null;
        }

        public override IGH_GeometricGoo Morph(SpaceMorph xmorph)
        {
            return null;
        }

        /// <summary>
        /// Nothing is drawn in the wire pass. The point appears only in the mesh pass, as a size-5
        /// marker in the material's diffuse colour.
        /// </summary>
        public void DrawViewportWires(GH_PreviewWireArgs args)
        {
        }

        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            args.Pipeline.DrawPoint(JointPosition, PointStyle.ActivePoint, 5, args.Material.Diffuse);
            
        }
        public string GetXmlString(bool Json = false)
        {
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

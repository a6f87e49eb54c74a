/*
 * Wraps a RhinoConnectionPoint as Grasshopper geometry reduced to a single point. Each constructor
 * reads the value's Location into JointPosition. The bounding boxes, the point preview and the
 * casts to GH_Point or Point3d all use that field. Identity members and the XML or JSON text
 * forward to the wrapped value.
 */
using System;
using System.Xml.Schema;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using Rhino.Display;
using Rhino.Geometry;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    /// <summary>
    /// Represents a Joint wrapper class.
    /// </summary>
    public class GH_IdeaConnectionPoint : GH_GeometricGoo<RhinoConnectionPoint>, IGH_PreviewData, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        #region internal
            /// <summary>
            /// Location of the connection point, taken from the value when the wrapper is built.
            /// Point3d is a struct, so each wrapper holds its own copy.
            /// </summary>
            internal Point3d JointPosition;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public GH_IdeaConnectionPoint() : base()
        {
        }

        public GH_IdeaConnectionPoint(RhinoConnectionPoint connectionPoint) : base(connectionPoint)
        {
            // Location goes through the Point3d constructor, so the field holds a Point3d built
            // from it.
            JointPosition = new Point3d(connectionPoint.Location);
        }

        //Duplicate Constructor
        public GH_IdeaConnectionPoint(GH_IdeaConnectionPoint ghJoint) : base(ghJoint.Value)
        {
            // Reads Location again from the value rather than copying the source wrapper's field.
            JointPosition = new Point3d(ghJoint.Value.Location);
        }
        #endregion

        #region methods
        public override string ToString()
        {
            return Value.ToString();
        }
        #endregion

        #region properties

        /// <summary>
        /// Must create a whole new IdeaConnectionPoint and return it.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaConnectionPoint(this);
        }

        /// <summary>
        /// See <see cref="gh_source:/Grasshopper/Kernel/Types/IGH_Goo.cs"/>
        /// </summary>
        public override bool IsValid
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a short description string which can include basic
        /// formatting information such as bold or italic.
        /// </summary>
        public override string TypeDescription
        {
            get { return "IdeaConnectionPoint"; }
        }

        /// <summary>
        /// Gets a descriptive name for the contained type. This name should be 
        /// singular and basic formatting such as bold or italics is allowed.
        /// </summary>
        public override string TypeName
        {
            get { return "PrideZaConnectionPoint"; }
        }

        /// <summary>
        /// Order matters here. Any T assignable from GH_Point, including IGH_Goo and object, gets a
        /// new GH_Point. Only the remaining types that can hold a Point3d, chiefly Point3d itself,
        /// reach the second test and receive the bare struct.
        /// </summary>
        public override bool CastTo<T>(out T target)
        {
            if (typeof(T).IsAssignableFrom(typeof(GH_Point)))
            {
                target = (T)(object)new GH_Point(JointPosition);
                return true;
            }
            if (typeof(T).IsAssignableFrom(typeof(Point3d)))
            {
                // Boxing to object and then unboxing to T lets the generic method return a struct
                // whose type is known only at run time.
                target = (T)(object)JointPosition;
                return true;
            }
            // Any other target, for example GH_Curve, fails both tests and gets false, with target
            // left at its default.
            target = default(T);
            return false;
        }

        #endregion properties

        #region Implementation of IGH_CuttingObject

        public BoundingBox ClippingBox
        {
            get
            {
                return Boundingbox;
            }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Rhino will call this method to obtain the Boundingbox
        /// </summary>
        public override BoundingBox Boundingbox
        {
            // Minimum and maximum are the same point. The box has zero size but is still valid,
            // since its minimum never exceeds its maximum.
            get { return new BoundingBox(JointPosition, JointPosition); }
        }
        #endregion

        #region serialization
        /// <summary>
        /// Reading from a stream is not supported.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        /// <summary>
        /// Nothing is written to the stream.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            return true;
        }
        #endregion serialization

        #region Transformation

        public override IGH_GeometricGoo DuplicateGeometry()
        {
            return new GH_IdeaConnectionPoint(this);
        }

        public override BoundingBox GetBoundingBox(Transform xform)
        {
            // Copying the struct into a local lets Transform move it without changing
            // JointPosition. For example, a point at (1,2,3) moved by 10 along Z gives a box at
            // (1,2,13).
            Point3d point = JointPosition;
            point.Transform(xform);

            BoundingBox bbox = new BoundingBox(point, point);

            bbox.MakeValid();
            return bbox;
        }

        public override IGH_GeometricGoo Transform(Transform xform)
        {
            return null;
        }

        /// <summary>
        /// Morphing is not supported.
        /// </summary>
        public override IGH_GeometricGoo Morph(SpaceMorph xmorph)
        {
            return null;
        }
        #endregion Transformation

        #region IGH_PreviewData methods
        public void DrawViewportWires(GH_PreviewWireArgs args)
        {
        }
        /// <summary>
        /// The point is drawn in the shaded pass as a round dot of size 5, in the material's
        /// diffuse colour.
        /// </summary>
        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            args.Pipeline.DrawPoint(JointPosition, PointStyle.RoundSimple, 5, args.Material.Diffuse);
        }
        #endregion IGH_PreviewData methods

        #region IGH_XmlOutputObject
        /// <summary>
        /// Json set to true returns the value's JSON text; false, the default, returns its XML
        /// text. Both strings are produced by the wrapped value.
        /// </summary>
        public string GetXmlString(bool Json = false)
        {
            if (Json == true)
                return Value.DeserializeJson();
            else
                return Value.DeserializeXML();
        }
        #endregion
        #region Redirect Members
        public int Id
        {
            get { return Value.Id; }
        }
        public string Name
        {
            get { return Value.Name; }
        }
        public string UId
        {
            // UId is the wrapped value's Guid as text, while Id is its integer number.
            get { return Value.Guid.ToString(); }
        }
        #endregion
    }
}

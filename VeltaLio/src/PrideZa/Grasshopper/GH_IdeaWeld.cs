/*
 * Wraps a RhinoWeld as Grasshopper geometry drawn as a single line. The weld's Line is kept in
 * Centre, and the bounding boxes and both preview passes are built from that curve. For a straight
 * line, its two end points are enough to bound it. Identity members and the XML or JSON text
 * forward to the wrapped value, and no conversion to other types is offered.
 */
using System;
using System.Xml.Schema;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using Rhino.Geometry;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    /// <summary>
    /// Represents a Weld implementation of the gh_goo wrapper class.
    /// </summary>
    public class GH_IdeaWeld : GH_GeometricGoo<RhinoWeld>, IGH_PreviewData, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        #region internal
        /// <summary>
        /// Line of the weld, taken from the value when the wrapper is built. The preview and
        /// bounding-box members read only this field.
        /// </summary>
        internal LineCurve Centre;
        #endregion

        #region Constructors
        public GH_IdeaWeld() : base()
        {
        }

        public GH_IdeaWeld( RhinoWeld Weld) : base(Weld)
        {
            // Stores the weld's Line curve as the geometry for this wrapper.
            Centre = Weld.Line;
        }

        //Duplicate Constructor
        public GH_IdeaWeld(GH_IdeaWeld ghWeld) : base(ghWeld.Value)
        {
            // Reads the line again from the value rather than copying the source wrapper's Centre
            // field.
            Centre = ghWeld.Value.Line;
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
        /// Must create a whole new IdeaWeld and return it.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaWeld(this);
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
            get { return "IdeaWeld"; }
        }

        /// <summary>
        /// Gets a descriptive name for the contained type. This name should be 
        /// singular and basic formatting such as bold or italics is allowed.
        /// </summary>
        public override string TypeName
        {
            get { return "PrideZaWeld"; }
        }

        public override bool CastTo<T>(out T target)
        {
            // Default return value.
            target = default(T);
            // Always false with target at its default, so Grasshopper finds no conversion from a
            // weld.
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
            // The line's start and end points are passed as a point set, so the box takes their
            // per-axis minimum and maximum as its corners.
            get { return new BoundingBox(new Point3d[] { Centre.PointAtStart, Centre.PointAtEnd }); }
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
            return new GH_IdeaWeld(this);
        }

        public override BoundingBox GetBoundingBox(Transform xform)
        {
            // Works on a duplicate so that Centre keeps its position. The cast holds because
            // duplicating a LineCurve gives a LineCurve.
            LineCurve m = (LineCurve)Centre.DuplicateCurve();
            m.Transform(xform);

            // Translation, rotation and scaling keep the line straight, so the moved end points
            // still bound it.
            BoundingBox bbox = new BoundingBox(m.PointAtStart, m.PointAtEnd);
            // MakeValid matters when the end points are not in ascending order. A line from
            // (5,0,0) to (0,0,0) first gives corners (5,0,0) and (0,0,0), and MakeValid swaps them
            // into a box from (0,0,0) to (5,0,0).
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
        /// <summary>
        /// Draws a wire.
        /// </summary>
        /// <param name="args">Preview data.</param>
        public void DrawViewportWires(GH_PreviewWireArgs args)
        {
            // The wire pass draws the line in the colour from args.
            args.Pipeline.DrawCurve(Centre, args.Color);
        }

        /// <summary>
        /// Draws a mesh.
        /// </summary>
        /// <param name="args">Preview data.</param>
        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            // The mesh pass draws the same curve again, in the material's diffuse colour, because
            // a weld line has no surface to shade.
            args.Pipeline.DrawCurve(Centre, args.Material.Diffuse);
        }
        #endregion IGH_PreviewData methods

        #region IGH_XmlOutputObject
        public string GetXmlString(bool Json = false)
        {
            // Json set to true returns the value's JSON text; otherwise the value's XML text is
            // returned.
            if (Json == true)
                return Value.DeserializeJson();
            else
                return Value.DeserializeXML();
        }
        #endregion

        #region IGH_IdeaOpenObject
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
            get { return Value.Guid.ToString(); }
        }

        
        #endregion
    }
}

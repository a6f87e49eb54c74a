/*
 * Wraps a RhinoBoltGrid as Grasshopper geometry whose only shape is its list of bolt positions.
 * Each constructor takes its own copy of those positions into Positions. The bounding boxes and
 * the point preview are all built from that list. Identity members and the XML or JSON text
 * forward to the wrapped value, and no conversion to other types is offered.
 */
using System;
using System.Collections.Generic;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using Rhino.Display;
using Rhino.Geometry;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{

    public class GH_IdeaBoltGrid : GH_GeometricGoo<RhinoBoltGrid>, IGH_PreviewData, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        #region internal
        /// <summary>
        /// List of bolt points copied from the value. Adding or removing entries here does not
        /// alter the sequence it was copied from.
        /// </summary>
        internal List<Point3d> Positions;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public GH_IdeaBoltGrid() : base()
        {
            
        }

        /// <summary>
        /// Initializes a new instance of the IdeaBoltGrid Goo class.
        /// </summary>
        public GH_IdeaBoltGrid(RhinoBoltGrid BoltGrid) : base(BoltGrid)
        {
            // Copies the grid's positions into a new list, so this wrapper owns its list.
            Positions = new List<Point3d>(BoltGrid.Positions);
        }

        /// <summary>
        /// Duplicate constructor. 
        /// This will be called when your IdeaBoltGrid needs to be converted during waterfall for example.
        /// </summary>
        /// <param name="ghBoltGrid"></param>
        public GH_IdeaBoltGrid(GH_IdeaBoltGrid ghBoltGrid) : base(ghBoltGrid.Value)
        {
            // Copies the source wrapper's list rather than reading the value again, so a duplicate
            // keeps the points of the wrapper it came from.
            Positions = new List<Point3d>(ghBoltGrid.Positions);
        }

        #endregion

        #region methods
        /// <returns>
        /// Non localized description of the object.
        /// </returns>
        public override string ToString()
        {
            return Value.ToString();
        }
        #endregion

        #region properties

        /// <summary>
        /// Must create a whole new IdeaBoltGrid and return it.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaBoltGrid(this);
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
            get { return "IdeaBoltGrid"; }
        }

        /// <summary>
        /// Gets a descriptive name for the contained type. This name should be 
        /// singular and basic formatting such as bold or italics is allowed.
        /// </summary>
        public override string TypeName
        {
            get { return "PrideZaPoint"; }
        }

        /// <summary>
        /// Always fails: target stays at its default, and false tells Grasshopper that no
        /// conversion is offered.
        /// </summary>
        public override bool CastTo<T>(out T target)
        {
            // Default return value.
            target = default(T);
            return false;

        }

        #endregion properties

        #region Implementation of IGH_CuttingObject

        public BoundingBox ClippingBox
        {
            get
            {
                // Same box as Boundingbox, so viewport clipping fits around every bolt position.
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
            // The box is the smallest one holding all the points. For example, bolts at (0,0,0),
            // (60,0,0) and (60,80,0) give a box from (0,0,0) to (60,80,0).
            get { return new BoundingBox(Positions); }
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
        #endregion

        #region Transformation

        public override IGH_GeometricGoo DuplicateGeometry()
        {
            return new GH_IdeaBoltGrid(this);
        }

        public override BoundingBox GetBoundingBox(Transform xform)
        {
            List<Point3d> points = new List<Point3d>();
            // Point3d is a struct and a foreach variable is read-only, so each point is copied
            // into a local before Transform. This also leaves Positions itself unmoved.
            foreach (Point3d position in Positions)
            {
                Point3d point = position;
                point.Transform(xform);
                points.Add(point);
            }
            // For example, moving bolts at (0,0,0) and (100,0,0) by 10 along X yields a box from
            // (10,0,0) to (110,0,0). MakeValid then keeps each axis's minimum below its maximum.
            BoundingBox bbox = new BoundingBox(points);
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
            // Both passes draw the same round points of size 5. This wire pass uses the colour
            // from args; the mesh pass below uses the material's diffuse colour.
            args.Pipeline.DrawPoints(Positions, PointStyle.RoundSimple, 5, args.Color);
        }
        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            args.Pipeline.DrawPoints(Positions, PointStyle.RoundSimple, 5, args.Material.Diffuse);
        }
        #endregion IGH_PreviewData methods

        #region Redirect Members
        /// <summary>
        /// Json set to true returns the value's JSON text; false, the default, returns its XML
        /// text.
        /// </summary>
        public string GetXmlString(bool Json = false)
        {
            if (Json == true)
                return Value.DeserializeJson();
            else
                return Value.DeserializeXML();
        }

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

/*
 * Wraps a RhinoPlate as Grasshopper geometry so it can be previewed, clipped and converted to a
 * Brep. When the plate is wrapped, its Centre Brep is cached in CentreBrep. All geometric members
 * (bounding boxes, casting and drawing) read that cached Brep rather than the value. Identity
 * members and the XML or JSON text forward to the wrapped value. The copy constructor reuses the
 * source's cached Brep instead of reading Centre again.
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
    /// Represents a Plate wrapper class.
    /// </summary>
    public class GH_IdeaPlate : GH_GeometricGoo<RhinoPlate>, IGH_PreviewData, IGH_XmlOutputObject, IGH_CuttingObject, IGH_ConnectedPart, IGH_IdeaOpenObject
    {
        #region internal
            /// <summary>
            /// Cached Brep taken from Value.Centre when the plate is wrapped. The preview,
            /// bounding-box and cast members all read this field.
            /// </summary>
            internal Brep CentreBrep;
            internal Brep VolumeBrep;
        #endregion

        #region Constructors
        public GH_IdeaPlate() : base()
        {
        }

        public GH_IdeaPlate(RhinoPlate plate) : base(plate)
        {
            // Fills CentreBrep from the value; this is the only place the cache is set from the
            // plate itself.
            GetBrep();
        }

        //Duplicate Constructor
        public GH_IdeaPlate(GH_IdeaPlate ghPlate) : base(ghPlate.Value)
        {
            // Takes the source wrapper's cached Brep instead of calling GetBrep again, so the copy
            // draws and bounds whatever the source had cached.
            CentreBrep = ghPlate.CentreBrep;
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
        /// Must create a whole new IdeaPlate and return it.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaPlate(this);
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
            get { return "IdeaPlate"; }
        }

        /// <summary>
        /// Gets a descriptive name for the contained type. This name should be 
        /// singular and basic formatting such as bold or italics is allowed.
        /// </summary>
        public override string TypeName
        {
            get { return "PrideZaPlate"; }
        }

        /// <summary>
        /// Accepts any target type that a GH_Brep can be assigned to. So requests for GH_Brep,
        /// IGH_GeometricGoo, IGH_Goo or object all receive a new GH_Brep around CentreBrep. A type
        /// such as GH_Curve fails the test and gets false, with target left at its default.
        /// </summary>
        public override bool CastTo<T>(out T target)
        {
            if (typeof(T).IsAssignableFrom(typeof(GH_Brep)))
            {
                target = (T)(object)new GH_Brep(CentreBrep);
                return true;
            }
            target = default(T);
            return false;
        }

        #endregion properties

        #region Implementation of IGH_CuttingObject

        /// <summary>
        /// The clipping box is the same loose box as Boundingbox, so viewport clipping planes are
        /// sized around the cached Brep.
        /// </summary>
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
            // Passing false asks RhinoCommon for the quick box rather than the tight one, so the
            // result can be somewhat larger than the Brep itself.
            get { return CentreBrep.GetBoundingBox(false); }
        }
        #endregion

        #region Implementation of IIdeaOpenObject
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
            return new GH_IdeaPlate(this);
        }

        public override BoundingBox GetBoundingBox(Transform xform)
        {
            // The transform is applied to a duplicate so that CentreBrep itself stays where it is.
            Brep m = CentreBrep.DuplicateBrep();
            m.Transform(xform);

            BoundingBox bbox = m.GetBoundingBox(false);
            // MakeValid orders each axis so that, after the transform, the minimum is never above
            // the maximum.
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
            // Wires use the colour carried in args, so Grasshopper's own selected and unselected
            // colours apply to the plate.
            args.Pipeline.DrawBrepWires(CentreBrep, args.Color);
        }
        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            // The shaded pass draws the same cached Brep with the material from args.
            args.Pipeline.DrawBrepShaded(CentreBrep, args.Material);
        }
        #endregion IGH_PreviewData methods

        #region Private methods
        /// <summary>
        /// Convert Grasshopper plate to Rhino Brep
        /// </summary>
        private void GetBrep()
        {
            // Stores the Brep returned by Value.Centre. Later reads of CentreBrep see this Brep,
            // not a fresh call to Centre.
            CentreBrep = Value.Centre;
        }
        #endregion Private methods

        #region IGH_XmlOutputObject
        /// <summary>
        /// Json selects the format: true returns the value's JSON text, while false or an omitted
        /// argument returns its XML text. Both strings are produced by the wrapped value.
        /// </summary>
        public string GetXmlString(bool Json = false)
        {
            if (Json == true)
                return Value.DeserializeJson();
            else
                return Value.DeserializeXML();
        }
        #endregion
    }
}

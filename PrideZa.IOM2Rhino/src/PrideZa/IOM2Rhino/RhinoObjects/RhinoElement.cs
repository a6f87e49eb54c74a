/*
 * Wraps an Element1D together with the single segment that gives its centreline and coordinate
 * system. An element comes either from an imported Element1D and its Segment3D, or from a Rhino
 * line or a ready segment. SetIomObject gives the segment the element's Id and points the element
 * at that segment. AddToOpenModel adds the element first and then its segment.
 */
using PrideZa.IOM2Rhino.Factories;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Model;
using PrideZa.IOM2Rhino.OpenModelRS;
using PrideZa.IOM2Rhino.RhinoObjects;
using Rhino;
using Rhino.Geometry;
using System.Drawing;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    /// <summary>
    /// RhinoElement is mapped to Element1D in IOM.
    /// 
    /// </summary>
    public class RhinoElement : OpenModelRS.OpenModelObject<Element1D>
    {

        public override string DefaultPrefix()
        {
            return "Element";
        }

        public override string GetLayerName()
        {
            return base.GetLayerName() + "::Element1D";
        }

        public override Color GetLayerColor()
        {
            return Color.Green;
        }

        internal RhinoSegment3D _segment;

        internal RhinoElement(Element1D iomElement, SyneLin.OpenModel.Geometry3D.Segment3D segment, OpenModel iomModel, PointStorage pointStorage)
         : base(iomElement, iomElement.Name)
        {
            // The segment is cast with as, so a Segment3D that is not a LineSegment3D arrives at
            // RhinoSegment3D as null.
            _segment = new RhinoSegment3D(segment as SyneLin.OpenModel.Geometry3D.LineSegment3D, iomModel, pointStorage);
        }

        /// <summary>
        /// Get an element with values
        /// </summary>
        /// <param name="centreLine">Line curve</param>
        /// <param name="lCSDirection">Local y axis</param>
        /// <param name="name">Element name</param>
        public RhinoElement(LineCurve centreLine, Vector3d lCSDirection, string name) : base(name, 0)
        {
            _iomObject = new Element1D();
            // lCSDirection is handed to the segment, which holds the element's local axes.
            _segment = new RhinoSegment3D(centreLine, lCSDirection);
        }

        public RhinoElement(RhinoSegment3D segment, string name, int id = 0) : base(name, id)
        {
            _iomObject = new Element1D();
            _segment = segment;
        }

        public LineCurve Centreline
        {
            get { return _segment.Centreline; }
        }
        public Plane CoordinateSystem
        {
            get { return _segment.CoordinateSystem; }
        }

        public override void AddToOpenModel(OpenModel model)
        {
            base.AddToOpenModel(model);
            _segment.AddToOpenModel(model);
        }

        public override void BakeToRhino(RhinoDoc doc, RhinoImportOptions options)
        {
            doc.Objects.AddCurve(Centreline, GetObjectAttributes(doc));
        }

        internal override void SetIomObject()
        {
            _iomObject.Name = Name;
            _iomObject.Id = Id;
            // setSegmentId runs before the reference is built, so the segment already carries the
            // element's Id when it is referenced.
            setSegmentId();
            _iomObject.Segment = new ReferenceElement(_segment.IomObject);
        }

        private void setSegmentId()
        {
            _segment.Id = Id;
        }

        public override object Duplicate()
        {
            // The copy shares this element's segment object and gets Id 0 from the constructor's
            // default.
            return new RhinoElement(_segment, Name);
        }
    }
}

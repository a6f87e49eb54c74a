/*
 * Represents a 1D member made of an ordered list of elements that share one cross-section and one
 * member type. Its centreline, local coordinate system and volumes are built lazily from the
 * elements. The centreline joins the element centrelines in order, the coordinate system is taken
 * from the first element, and each volume extrudes a cross-section outline placed on that system.
 * Baking adds every element's centreline and one volume. SetIomObject writes the element and
 * cross-section references, but only for members that were not imported.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Model;
using PrideZa.IOM2Rhino.Factories;
using PrideZa.IOM2Rhino.OpenModelRS;
using PrideZa.IOM2Rhino.RhinoObjects;
using Rhino;
using Rhino.Geometry;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    /// <summary>
    /// RhinoMember is represented by Member IOM object. The member consists from a list of segment
    /// </summary>
    public class RhinoMember : OpenModelRS.OpenModelObject<Member1D>
    {
        /// <summary>
        /// Order matters: the centreline segments and the Elements1D references follow it, and the
        /// first element sets the member's LCS.
        /// </summary>
        internal List<RhinoElement> _elements;

        private Member1DType _type;
        private PolyCurve _centreLine;
        private Plane _LCS;
        private RhinoCrossSection _crossSection;

        public override string DefaultPrefix()
        {
            return "Member";
        }

        public RhinoCrossSection CrossSection
        {
            get { return _crossSection; }
            set { _crossSection = value; }
        }
        public Member1DType Member1DType
        {
            get { return _type; }
        }

        public override string GetLayerName()
        {
            return base.GetLayerName() + "::Member1D";
        }

        public override Color GetLayerColor()
        {
            return Color.DarkGray;
        }

        /// <summary>
        /// Filled on the first read of Volumes; stays empty when the cross-section has no outlines.
        /// </summary>
        private List<Brep> _volumes = new List<Brep>();



        internal RhinoMember(Member1D iomMember, List<RhinoElement> elements, RhinoCrossSection css)
            : base(iomMember, iomMember.Name)
        {
            _crossSection = css;
            _elements = elements;
            _type = iomMember.Member1DType;
        }

        /// <summary>
        /// Creates a member with one element for each line.
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="css"></param>
        /// <param name="vector"></param>
        /// <param name="type"></param>
        /// <param name="elementIds"></param>
        /// <param name="name"></param>
        public RhinoMember(List<LineCurve> lines, 
            RhinoCrossSection css, 
            Vector3d vector, 
            Member1DType type, 
            List<int> elementIds, string name) : base(name, 0)
        {
            _iomObject = new Member1D();
            _crossSection = css;
            _type = type;

            var elements = new List<RhinoElement>();

            // elementIds is either empty, which gives every element Id 0, or read in step with
            // lines, in which case it needs at least lines.Count entries. For example, three lines
            // with ids [4, 5, 6] give elements with Ids 4, 5 and 6.
            for (int i = 0; i < lines.Count; i++)
            {
                var thisId = 0;
                if (elementIds.Count > 0)
                {
                    thisId = elementIds[i];
                }

                var line = lines[i];
                // Every element gets the same local-axis vector and an empty name.
                elements.Add(new RhinoElement(line , vector, "")
                {
                    Id = thisId
                });
            }
            _elements = elements;
        }

        public RhinoMember(List<RhinoElement> elements, 
            RhinoCrossSection css, 
            Member1DType type, 
            string name, int id): base(name, id)
        {
            _iomObject = new Member1D();
            _crossSection = css;
            _type = type;
            _elements = elements;
        }

        public PolyCurve Centreline
        {
            get
            {
                // Rebuilt only when missing or invalid; a valid cached curve is not updated when
                // the elements change.
                if (_centreLine == null || _centreLine.IsValid == false)
                    SetMemberCentreline();
                return _centreLine;
            }
        }

        public Plane LCS
        {
            get
            {
                // A default Plane is invalid, so the first read takes the system from the first
                // element; this needs at least one element.
                if (_LCS.IsValid == false)
                    SetMemberLCSPlane();
                return _LCS;
            }
        }

        /// <summary>
        /// Get the volume of the member. If the volume is not defined, it will be generated.
        /// </summary>
        public List<Brep> Volumes
        {
            get
            {
                // The check runs on every read, so a member whose cross-section has no outlines
                // retries the build each time.
                if (_volumes.Count == 0)
                {
                    SetMemberVolume();
                }
                return _volumes;
            }
        }

        private void SetMemberLCSPlane()
        {
            _LCS = _elements[0]._segment.CoordinateSystem;
        }

        private List<PolyCurve> GetCrossSectionOnPlane()
        {
            // The section is moved from the cross-section's own plane onto a plane at the LCS
            // origin, spanned by the LCS Y and Z axes. That plane's normal is Y cross Z, which is
            // the LCS X axis, so the outlines stand across the member.
            var sourcePlane = new Plane(_crossSection.Plane);
            var lcs = LCS;
            var targetPlane = new Plane(lcs.Origin, lcs.YAxis, lcs.ZAxis);
            var xform = Transform.PlaneToPlane(sourcePlane, targetPlane);

            if (_crossSection.Outlines == null)
                return null;


            var cssSections = new List<PolyCurve>();  
            foreach (var outline in _crossSection.Outlines)
            {
                // Each outline is duplicated before it is transformed, so the cross-section's own
                // curves stay unchanged.
                PolyCurve sectionCopy = outline.DuplicatePolyCurve();
                sectionCopy.Transform(xform);
                cssSections.Add(sectionCopy);
            }

            return cssSections;
        }

        /// <summary>
        /// Set the polycurve
        /// </summary>
        public void SetMemberCentreline()
        {
            // Segments are appended in element order.
            var memberCurve = new PolyCurve();
            foreach (var element in _elements)
            {
                memberCurve.AppendSegment(element.Centreline);
            }
            _centreLine = memberCurve;
        }

        public void SetMemberVolume()
        {
            var member = Centreline;
            var cssSections = GetCrossSectionOnPlane();
            if (cssSections == null)
                return;
            foreach (var cssSection in cssSections)
            {
                // The extrusion runs along the straight vector from the centreline's start to its
                // end. For example, a start of (0,0,0) and an end of (5,0,0) extrude each outline
                // 5 units along X, whatever path the elements take between those points.
                var extrusion = Surface.CreateExtrusion(cssSection,
                                    new Vector3d(member.PointAtEnd - member.PointAtStart));
                // Volumes are added to the existing list rather than replacing it.
                _volumes.Add(extrusion.ToBrep());
            }
        }

        public void ExtendMemberToPlane()
        {
        }

        public Plane GetMemberCutPlanes()
        {
            return Plane.WorldXY;
        }

        public override void BakeToRhino(RhinoDoc doc, RhinoImportOptions options)
        {
            foreach (var segment in _elements)
            {
                segment.BakeToRhino(doc, options);
            }

            // Only the first volume is added; a member with no outlines has no volumes, so none
            // is added.
            if (Volumes.Count > 0)
                doc.Objects.AddBrep(Volumes[0], GetObjectAttributes(doc));
        }

        internal override void SetIomObject()
        {
            // Imported members keep their wrapped data as it was read; only members built here are
            // written.
            if (!_isImported)
            {
                _iomObject.Id = Id;
                _iomObject.Name = Name;

                // The list is cleared first so that repeated calls do not add the references
                // twice.
                _iomObject.Elements1D.Clear();
                foreach (var element in _elements)
                {
                    _iomObject.Elements1D.Add(new ReferenceElement(element.IomObject));
                }

                _iomObject.CrossSection = new ReferenceElement(_crossSection.IomObject);
                _iomObject.Member1DType = _type;
            }
        }


        public override object Duplicate()
        {
            // The copy shares the element list and the cross-section, and keeps the same Id.
            return new RhinoMember(_elements, _crossSection, _type, Name, Id);
        }
    }
}

/*
 * Abstract base for a cross-section wrapped around an Open Model CrossSection, holding its
 * material, shape and placement options. Subclasses supply the outline curves through
 * GetShapeOutlines. The Outlines property computes them once and caches them, and BakeToRhino adds
 * each cached curve to the document on a cross-section sublayer that is found or created with a
 * fixed color.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry2D;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.OpenModelRS;
using PrideZa.IOM2Rhino.RhinoObjects;
using Rhino;
using Rhino.Collections;
using Rhino.DocObjects;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PrideZa.IOM2Rhino
{
    /// <summary>
    /// Cross-Section class Tailored to use with Idea StatiCa.
    /// </summary>
    public abstract class RhinoCrossSection : OpenModelObject<CrossSection>, IBakeToRhino
    {
        /// <summary>
        /// The cache is filled on the first read of Outlines and is kept as it is until it is set
        /// back to null, so a later change of shape does not show in it.
        /// </summary>
        protected List<PolyCurve> _outlines;

        protected RhinoCrossSectionShape _shape;

        /// <summary>
        /// Material of Profile, gets set in the constructur and has to be valid.
        /// </summary>
        public RhinoMaterial Material;

        public bool MirrorY = false;
        public bool MirrorZ = false;
        public bool Principle = false;

        public Plane Plane = Plane.WorldXY;

        public abstract RhinoMaterial GetMaterial();

        /// <summary>
        /// Throws if no shape has been set.
        /// </summary>
        public string ShapeName => _shape.UniqueName;

        public RhinoCrossSection() { }

        /// <summary>
        /// Only Material and the shape reference carry over. The outline cache, the mirror flags
        /// and Plane start from their defaults, so the copy computes its outlines again.
        /// </summary>
        public RhinoCrossSection(RhinoCrossSection section)
        {
            Material = section.Material;
            _shape = section._shape;
        }

        public RhinoCrossSection(RhinoMaterial material, string name) : base(name)
        {
            Material = material;
        }

        public RhinoCrossSection(CrossSection css, RhinoMaterial material) : base(css, css.Name)
        {
            Material = material;
        }

        public List<PolyCurve> Outlines
        {
            get
            {
                if (_outlines == null)
                {
                    _outlines = GetShapeOutlines();
                }

                return _outlines;
            }
        }

        public virtual Brep GetArea()
        {
            throw new NotImplementedException();
        }

        internal virtual List<PolyCurve> GetShapeOutlines()
        {
            throw new NotImplementedException();
        }


        public override void BakeToRhino(RhinoDoc doc, RhinoImportOptions options)
        {
            var curves = Outlines;
            if (curves != null)
            {
                foreach (var curve in curves)
                {
                    // The layer attributes are built for each curve, so the layer lookup runs once
                    // for every outline.
                    doc.Objects.AddCurve(curve, GetObjectAttributes(doc));
                }
            }
        }

        public override Color GetLayerColor()
        {
            return Color.BlueViolet;
        }

        public override string GetLayerName()
        {
            return base.GetLayerName() + "::CrossSections";
        }

        public ObjectAttributes GetObjectAttributes(RhinoDoc doc)
        {
            return new ObjectAttributes() { LayerIndex = LayerTools.FindOrCreateLayer(doc, GetLayerName(), GetLayerColor()) };
        }

        /// <summary>
        /// Throws, so each cross-section needs an explicit name.
        /// </summary>
        public override string DefaultPrefix()
        {
            throw new NotImplementedException("Ensure Cross-Sections are Provided a Name");
        }
    }
}

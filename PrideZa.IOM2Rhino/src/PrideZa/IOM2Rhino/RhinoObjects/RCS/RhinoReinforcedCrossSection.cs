/*
 * Pairs a cross-section geometry and a reinforcement layout as Grasshopper data, next to an Open
 * Model ReinforcedCrossSection held by the base class. The Rhino-side geometry and layout live in
 * two private fields that the property setters shown do not write into the wrapped object. The
 * outline helpers read bars and stirrups from the layout and return circles, polycurves or planar
 * breps, or empty lists when the layout or a list is absent. The copy constructor and CastFrom
 * share the geometry and layout references instead of deep copying them. Id, Name and a Guid
 * string are exposed through IGH_IdeaOpenObject, and GetXmlString selects XML or JSON text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using PrideZa.IOM2Rhino.OpenModelRS;
using VeltaLio.GHGoo.Interfaces;
using VeltaLio.GHGoo;
using Rhino;
using Rhino.Geometry;
using GH_IO;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;

namespace PrideZa.IOM2Rhino.RhinoObjects.RCS
{
    public class RhinoReinforcedCrossSection : OpenModelObject<ReinforcedCrossSection>, IGH_Goo, GH_ISerializable, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        /// <summary>
        /// Geometry reference; several instances may share it after copying or casting.
        /// </summary>
        private RhinoCrossSection _crossSection;
        /// <summary>
        /// Defaults to world XY. The copy constructor and CastFrom carry it over, but the outline
        /// helpers do not read it.
        /// </summary>
        public Plane BasePlane = Plane.WorldXY;
        private RhinoReinforcement2D _rhinoReinforcement2D;

        /// <summary>
        /// Cross-section geometry
        /// </summary>
        [GHProperty(true, "Cross-section geometry")]
        public RhinoCrossSection CrossSection
        {
            get { return _crossSection; }
            set { _crossSection = value; }
        }

        /// <summary>
        /// Reinforcement layout (bars, stirrups, tendons)
        /// </summary>
        [GHProperty(true, "Reinforcement layout")]
        public RhinoReinforcement2D Reinforcement2D
        {
            get { return _rhinoReinforcement2D; }
            set { _rhinoReinforcement2D = value; }
        }

        /// <summary>
        /// Returns an empty list when the layout or its Longitudinal list is null. The
        /// null-conditional chain then skips ToList and the ?? supplies the empty list. Otherwise
        /// the list holds one circle per bar, in bar order.
        /// </summary>
        public List<Circle> GetBarOutlines()
        {
            return Reinforcement2D?.Longitudinal
                ?.Select(x => x.Outline)
                .ToList() ?? new List<Circle>();
        }

        /// <summary>
        /// Same null handling as GetBarOutlines, with one outline per stirrup.
        /// </summary>
        public List<PolyCurve> GetStirrupOutlines()
        {
            return Reinforcement2D?.Stirrups
                ?.Select(x => x.Outline)
                .ToList() ?? new List<PolyCurve>();
        }

        /// <summary>
        /// Builds one planar brep per stirrup from its Outlines with tolerance 0.001, keeping only
        /// the first brep when several come back. A stirrup that yields nothing or throws is left
        /// out, so the result can be shorter than Stirrups.
        /// </summary>
        public List<Brep> GetStirrupSurfaces()
        {
            var stirrups = Reinforcement2D?.Stirrups;
            if (stirrups == null)
                return new List<Brep>();

            var breps = new List<Brep>();
            foreach (var stirrup in stirrups)
            {
                try
                {
                    var planarBreps = Brep.CreatePlanarBreps(stirrup.Outlines, 0.001);
                    if (planarBreps != null && planarBreps.Length > 0)
                    {
                        breps.Add(planarBreps[0]);
                    }
                }
                catch
                {
                    // skip invalid stirrups
                }
            }
            return breps;
        }

        public List<Brep> GetTendonBreps()
        {
            throw new NotImplementedException("Tendon Breps not yet implemented");
        }

        public List<Rhino.Geometry.Brep> GetTendonOutlines()
        {
            throw new NotImplementedException("Tendon Outlines not yet implemented");
        }

        /// <summary>
        /// The geometry and layout stay null, so the outline helpers return empty lists until they
        /// are set.
        /// </summary>
        public RhinoReinforcedCrossSection()
            : base()
        {
            _iomObject = new ReinforcedCrossSection();
        }

        /// <summary>
        /// The given geometry and layout are stored by reference, not copied.
        /// </summary>
        public RhinoReinforcedCrossSection(string name, RhinoCrossSection crossSection, RhinoReinforcement2D layout)
            : base(name)
        {
            _iomObject = new ReinforcedCrossSection();

            CrossSection = crossSection;
            Reinforcement2D = layout;
        }

        /// <summary>
        /// Copy ctor.
        /// </summary>
        public RhinoReinforcedCrossSection(RhinoReinforcedCrossSection other)
            : base(other?.Name ?? "Copy")
        {
            // A null source gives a fresh wrapped object, and base(...) has already named it
            // "Copy".
            if (other == null)
            {
                _iomObject = new ReinforcedCrossSection();
                return;
            }

            // The new wrapped object gets the source's list references rather than new lists, so
            // edits to Bars and the other lists show in both objects. Missing lists become new
            // empty lists.
            _iomObject = new ReinforcedCrossSection()
            {
                Name = other._iomObject?.Name,
                CrossSection = other._iomObject?.CrossSection,
                Bars = other._iomObject?.Bars ?? new List<ReinforcedBar>(),
                Stirrups = other._iomObject?.Stirrups ?? new List<SyneLin.OpenModel.CrossSection.Stirrup>(),
                TendonBars = other._iomObject?.TendonBars ?? new List<SyneLin.OpenModel.CrossSection.TendonBar>(),
                TendonDucts = other._iomObject?.TendonDucts ?? new List<SyneLin.OpenModel.CrossSection.TendonDuct>()
            };

            // Geometry and layout are shared with the source object.
            _crossSection = other._crossSection;
            _rhinoReinforcement2D = other._rhinoReinforcement2D;
            BasePlane = other.BasePlane;
        }

        public override void BakeToRhino(RhinoDoc doc, RhinoImportOptions options)
        {
        }

        public override string DefaultPrefix()
        {
            return "ReinforcedCrossSection";
        }

        /// <summary>
        /// Both Duplicate paths go through the copy constructor, so they produce identical results.
        /// </summary>
        public override object Duplicate()
        {
            return new RhinoReinforcedCrossSection(this);
        }

        #region IGH_Goo Impl

        public bool IsValid => true;

        public string TypeName => "IdeaStatiCaCrossSection";

        public string TypeDescription => "IdeaReinforcedCrossSection";

        IGH_Goo IGH_Goo.Duplicate()
        {
            return new RhinoReinforcedCrossSection(this);
        }

        string IGH_Goo.IsValidWhyNot => IsValid ? string.Empty : "Invalid ReinforcedCrossSection";

        public bool CastFrom(object source)
        {
            if (source == null)
                return false;

            // Copies references in place. The wrapped object, Name and Id of this instance are
            // left unchanged.
            if (source is RhinoReinforcedCrossSection rcs)
            {
                _crossSection = rcs._crossSection;
                _rhinoReinforcement2D = rcs._rhinoReinforcement2D;
                BasePlane = rcs.BasePlane;
                return true;
            }

            if (source is IGH_Goo goo)
            {
                // Unwraps a typed goo holder and recurses on its value.
                if (goo is GH_Goo<RhinoReinforcedCrossSection> typed && typed.Value != null)
                    return CastFrom(typed.Value);

                if (goo.ScriptVariable() is RhinoReinforcedCrossSection rcs2)
                    return CastFrom(rcs2);
            }

            return false;
        }

        public bool CastTo<Q>(out Q target)
        {
            object result = null;

            // Same order as the bar: this wrapper first, then the wrapped ReinforcedCrossSection,
            // and otherwise a failure with default(Q).
            if (typeof(Q).IsAssignableFrom(typeof(RhinoReinforcedCrossSection)))
                result = this;
            else if (typeof(Q).IsAssignableFrom(typeof(ReinforcedCrossSection)))
                result = _iomObject;
            else if (typeof(Q).IsAssignableFrom(typeof(object)))
                result = this;

            if (result != null)
            {
                target = (Q)result;
                return true;
            }

            target = default(Q);
            return false;
        }

        public object ScriptVariable()
        {
            // Scripts receive the wrapped Open Model object, falling back to this wrapper when it
            // is null.
            return _iomObject ?? (object)this;
        }
        #endregion

        public IGH_GooProxy EmitProxy()
        {
            return null;
        }

        /// <summary>
        /// Reports success with an empty reason whenever IsValid holds.
        /// </summary>
        public bool IsValidWhyNot(out string reason)
        {
            if (IsValid)
            {
                reason = string.Empty;
                return true;
            }

            reason = "Invalid ReinforcedCrossSection";
            return false;
        }

        // ---------------------------------------------------------------------
        // GH_ISerializable members
        // ---------------------------------------------------------------------
        public bool Write(GH_IWriter writer)
        {
            return true;
        }

        public bool Read(GH_IReader reader)
        {
            return false;
        }

        public string GetXmlString(bool Json = false)
        {
            // true selects the base class's DeserializeJson; false selects DeserializeXML.
            if (Json)
            {
                return DeserializeJson();
            }
            else
            {
                return DeserializeXML();
            } 
        }

        /// <summary>
        /// Explicit interface members forward to the base class's Id and Name.
        /// </summary>
        int IGH_IdeaOpenObject.Id => Id;

        string IGH_IdeaOpenObject.Name => Name;

        /// <summary>
        /// Text form of the base class's Guid.
        /// </summary>
        public string UId => Guid.ToString();

        public override string ToString()
        {
            return $"ReinforcedCrossSection (Id={Id}, Name={Name})";
        }
    }
}

/*
 * Wraps an OpenModel Stirrup for Grasshopper. The scalar properties read and write straight
 * through to the held Stirrup, and a setter creates one when it is missing. The outline curve
 * lives only on the Rhino side and is stored in SI units. Outline converts it back and rounds its
 * corners, and Outlines offsets that curve by half the diameter on both sides to give the bar's
 * two edges. The copy constructor, CastFrom and CastTo move data between wrappers, goo containers
 * and the raw Stirrup.
 */
using SyneLin.OpenModel.CrossSection;
using VeltaLio.GHGoo;
using PrideZa.IOM2Rhino.OpenModelRS;
using Rhino.Geometry;
using System.Collections.Generic;

namespace PrideZa.IOM2Rhino.RhinoObjects.RCS
{
    public class RhinoStirrup : OpenObject<Stirrup>, Grasshopper.Kernel.Types.IGH_Goo, GH_IO.GH_ISerializable
    {
        #region Fields

        /// <summary>
        /// Held in SI units. It is converted on set and converted back on every read.
        /// </summary>
        private Rhino.Geometry.PolyCurve _outline;

        #endregion

        #region Properties

        /// <summary>
        /// The material of the stirrup.
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Material of stirrup")]
        public RhinoMaterial Material { get; set; }

        /// <summary>
        /// The anchorage length of the stirrup.
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Anchorage length")]
        public double AnchorageLength
        {
            // Reading never creates an IOM object and gives 0 when there is none. The setter below
            // creates one on demand. The other scalar properties follow the same pattern.
            get { return _iomObject?.AnchorageLenght ?? 0; }
            set
            {
                if (_iomObject == null) _iomObject = new Stirrup();
                _iomObject.AnchorageLenght = value;
            }
        }




        /// <summary>
        /// The diameter of the stirrup.
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Diameter")]
        public double Diameter
        {
            get { return _iomObject?.Diameter ?? 0; }
            set
            {
                if (_iomObject == null) _iomObject = new Stirrup();
                _iomObject.Diameter = value;
            }
        }

        /// <summary>
        /// The diameter of the mandrel.
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Mandrel diameter")]
        public double DiameterOfMandrel
        {
            get { return _iomObject?.DiameterOfMandrel ?? 0; }
            set
            {
                if (_iomObject == null) _iomObject = new Stirrup();
                _iomObject.DiameterOfMandrel = value;
            }
        }


        /// <summary>
        /// The spacing/distance of the stirrup
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Spacing / distance")]
        public double Distance
        {
            get { return _iomObject?.Distance ?? 0; }
            set
            {
                if (_iomObject == null) _iomObject = new Stirrup();
                _iomObject.Distance = value;
            }
        }

        /// <summary>
        /// Indicates whether the stirrup is closed (a loop) or open.
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Is closed stirrup")]
        public bool IsClosed
        {
            // Missing IOM data reads as false, as it does for ShearCheck and TorsionCheck.
            get { return _iomObject?.IsClosed ?? false; }
            set
            {
                if (_iomObject == null) _iomObject = new Stirrup();
                _iomObject.IsClosed = value;
            }
        }

        /// <summary>
        /// Indicates whether the stirrup can be used in shear calculations.
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Shear check enabled")]
        public bool ShearCheck
        {
            get { return _iomObject?.ShearCheck ?? false; }
            set
            {
                if (_iomObject == null) _iomObject = new Stirrup();
                _iomObject.ShearCheck = value;
            }
        }

        /// <summary>
        /// Indicates whether the stirrup can be used in torsion calculations.
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Torsion check enabled")]
        public bool TorsionCheck
        {
            get { return _iomObject?.TorsionCheck ?? false; }
            set
            {
                if (_iomObject == null) _iomObject = new Stirrup();
                _iomObject.TorsionCheck = value;
            }
        }

        /// <summary>
        /// fillets are added because of long routine in IDEA if sharp edges occur
        /// </summary>
        public PolyCurve Outline
        {
            get
            {
                if (_outline == null)
                    return null;

                // Each read builds a new curve. It converts out of SI and fillets the corners with
                // radius 0.01, tolerance 0.001 and angle tolerance 0.05.
                return (PolyCurve)Rhino.Geometry.Curve.CreateFilletCornersCurve(RhinoUnitHelper.Instance.ConvertFromSI(_outline),
                    0.01, 0.001, 0.05); // radius, tolerance, angleTolerance
            }
            set
            {
                // A null value clears the outline. Any other value is stored after conversion to
                // SI.
                _outline = value == null ? null : RhinoUnitHelper.Instance.ConvertToSI(value);
            }
        }


        /// <summary>
        /// Gets the outer and inner offset outlines of the stirrup
        /// </summary>
        public List<Rhino.Geometry.Curve> Outlines
        {
            get
            {
                // The Offset() method in Rhino ignores the direction of the curve (it always considers the original curve direction)
                var outline = Outline;
                if (outline == null)
                    return new List<Rhino.Geometry.Curve>();
                // Offsets the filleted outline in WorldXY by plus and minus half the diameter,
                // with round corners. For example, Diameter 0.01 gives offsets of +0.005 and
                // -0.005. Only the first curve of each offset result is kept.
                var outer = outline.Offset(Rhino.Geometry.Plane.WorldXY, this.Diameter / 2, 0.001, Rhino.Geometry.CurveOffsetCornerStyle.Round);
                var inner = outline.Offset(Rhino.Geometry.Plane.WorldXY, -this.Diameter / 2, 0.001, Rhino.Geometry.CurveOffsetCornerStyle.Round);
                // If either offset fails, the result is empty. GetStirrupSurfaces then produces no
                // Brep for this stirrup.
                if (outer == null || outer.Length == 0 || inner == null || inner.Length == 0)
                    return new List<Rhino.Geometry.Curve>();
                return new List<Rhino.Geometry.Curve>()
                {
                    outer[0],
                    inner[0]
                };
            }
        }
        #endregion

        #region Constructors

        public RhinoStirrup()
        {
            _iomObject = new Stirrup();
        }

        public RhinoStirrup(Rhino.Geometry.PolyCurve outline, double diameter, RhinoMaterial material, double anchorageLength,
            double longDistance, double diamterOfMandrel, bool isClosed, bool shearCheck = true, bool torsionCheck = true)
        {
            // Created first so that the property setters below write into this instance.
            _iomObject = new Stirrup();
            // outline - solely rhino type
            this.Outline = outline;

            // others
            this.Diameter = diameter;
            this.Material = material;
            // A non-positive anchorage length falls back to ten times the diameter, with a floor
            // of 0.07. For example, diameter 0.01 gives 0.1, and diameter 0.006 gives 0.06, which
            // is raised to 0.07.
            this.AnchorageLength = (anchorageLength > 0)
                ? anchorageLength
                : (diameter * 10 > 0.07) ? diameter * 10 : 0.07; // 0,07 is minimum

            this.IsClosed = isClosed;
            this.Distance = longDistance;
            this.DiameterOfMandrel = diamterOfMandrel;

            this.ShearCheck = shearCheck;
            this.TorsionCheck = torsionCheck;
        }

        public RhinoStirrup(RhinoStirrup other)
        {
            // A null source gives an empty Stirrup with no outline or material.
            if (other == null)
            {
                _iomObject = new Stirrup();
            }
            else
            {
                // Scalars are copied into a new Stirrup. The IOM Material reference is shared with
                // the source.
                _iomObject = new Stirrup
                {
                    AnchorageLenght = other._iomObject?.AnchorageLenght ?? 0,
                    Diameter = other._iomObject?.Diameter ?? 0,
                    DiameterOfMandrel = other._iomObject?.DiameterOfMandrel ?? 0,
                    Distance = other._iomObject?.Distance ?? 0,
                    IsClosed = other._iomObject?.IsClosed ?? false,
                    ShearCheck = other._iomObject?.ShearCheck ?? false,
                    TorsionCheck = other._iomObject?.TorsionCheck ?? false,
                    Material=other._iomObject?.Material
                };

                // The stored SI outline is copied directly, with no second conversion, and shares
                // its curve instance with the source.
                this._outline = other._outline;
                this.Material = other.Material;
            }
        }

        #endregion

        #region IGH_Goo
        public bool IsValid
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The new modifier hides an inherited member of the same name. These strings are the names
        /// reported through IGH_Goo.
        /// </summary>
        public new string TypeName
        {
            get { return "IdeaStatiCaStirrupBar"; }
        }

        public new string TypeDescription
        {
            get { return "IDEAStirrupBar"; }
        }

        string Grasshopper.Kernel.Types.IGH_Goo.IsValidWhyNot
        {
            get { return this.IsValid ? string.Empty : "Invalid Stirrup"; }
        }

        /// <summary>
        /// Goes through the copy constructor, so the IOM data is copied while the outline and
        /// material are shared.
        /// </summary>
        public Grasshopper.Kernel.Types.IGH_Goo Duplicate()
        {
            return new RhinoStirrup(this);
        }

        public bool CastFrom(object source)
        {
            if (source == null)
                return false;

            // Matching types
            if (source is RhinoStirrup other)
            {
                // Takes the raw SI outline so it is not converted twice. The scalar setters create
                // an IOM object if needed. The IOM Stirrup's own Material is left as it is.
                this._outline = other._outline;
                this.Material = other.Material;
                this.AnchorageLength = other.AnchorageLength;
                this.Diameter = other.Diameter;
                this.Distance = other.Distance;
                this.DiameterOfMandrel = other.DiameterOfMandrel;
                this.IsClosed = other.IsClosed;
                this.ShearCheck = other.ShearCheck;
                this.TorsionCheck = other.TorsionCheck;

                return true;
            }
            else if (source is Grasshopper.Kernel.Types.IGH_Goo goo) // not matching types but implements IGH_goo
            {
                // Unwraps a typed goo container first, then falls back to the goo's script
                // variable.
                if (goo is Grasshopper.Kernel.Types.GH_Goo<RhinoStirrup> ghGooStirrup && ghGooStirrup.Value != null)
                {
                    return this.CastFrom(ghGooStirrup.Value);
                }
                else if (goo.ScriptVariable() is RhinoStirrup scriptVariableStirrup)
                {
                    return this.CastFrom(scriptVariableStirrup);
                }
            }
            return false;
        }

        public bool CastTo<Q>(out Q target)
        {
            object result = null;

            // The wrapper is checked first, so asking for object returns the wrapper. Asking for
            // Stirrup returns the held IOM object.
            if (typeof(Q).IsAssignableFrom(typeof(RhinoStirrup)))
            {
                result = this;
            }
            else if (typeof(Q).IsAssignableFrom(typeof(Stirrup)))
            {
                result = this._iomObject;
            }
            else if (typeof(Q).IsAssignableFrom(typeof(object)))
            {
                result = this;
            }

            if (result != null)
            {
                target = (Q)result;
                return true;
            }

            // Any other target type yields default and false.
            target = default;
            return false;
        }

        /// <summary>
        /// Some components call ScriptVariables
        /// </summary>
        /// <returns></returns>
        public object ScriptVariable()
        {
            // Scripts receive the IOM Stirrup, and receive the wrapper only when that is null.
            return this._iomObject ?? (object)this;
        }

        /// <summary>
        /// GHA sometimes needs to emit a proxy item that can display in Properties windows
        /// </summary>
        /// <returns></returns>
        public Grasshopper.Kernel.Types.IGH_GooProxy EmitProxy()
        {
            // There is no proxy implemented for any of the geometry primitive classes 
            // So there is no point in providing one for the reference
            return null;
        }
        #endregion

        #region IGH_ISerializable
        /// <summary>
        /// Writes nothing and still reports success.
        /// </summary>
        public bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        /// <summary>
        /// Reads nothing and reports failure.
        /// </summary>
        public bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }
        #endregion

        public override string ToString()
        {
            // Formats with three decimals. For example, diameter 0.012 prints as "Stirrup
            // (Dia=0.012)".
            return $"Stirrup (Dia={Diameter:F3})";
        }

    }
}

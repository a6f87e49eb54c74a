/*
 * Wraps a cross-section TendonDuct as a Grasshopper goo value, in the same way as the tendon bar
 * wrapper. Id, duct material, debonding flag and diameter are read from and written to the wrapped
 * TendonDuct, while the location is kept in SI units on the wrapper. Each Location access converts
 * through RhinoUnitHelper, but Diameter passes through unconverted. Duplicate and CastFrom both
 * copy these five values into a fresh or existing wrapper, and CastTo and ScriptVariable expose
 * either the wrapper or the TendonDuct.
 */
using SyneLin.OpenModel.CrossSection;
using VeltaLio.GHGoo;
using PrideZa.IOM2Rhino.OpenModelRS;

namespace PrideZa.IOM2Rhino.RhinoObjects.RCS
{
    /// <summary>
    /// Each TendonDuct-backed getter returns 0, false or the enum default when the TendonDuct is
    /// null, and each setter creates one first.
    /// </summary>
    public class RhinoTendonDuct : OpenObject<TendonDuct>, Grasshopper.Kernel.Types.IGH_Goo, GH_IO.GH_ISerializable
    {
        #region Fields

        /// <summary>
        /// Location in SI units; it is never copied into the TendonDuct.
        /// </summary>
        private Rhino.Geometry.Point3d _location;

        #endregion

        #region Properties
        /// <summary>
        /// The identifier of the tendon duct.
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Id")]
        public int Id
        {
            get { return _iomObject?.Id ?? 0; }
            set
            {
                if (_iomObject == null)
                    _iomObject = new TendonDuct();
                _iomObject.Id = value;
            }
        }

        /// <summary>
        /// The material duct type of the tendon duct.
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Material duct type")]
        public MaterialDuct MaterialDuct
        {
            get { return _iomObject?.MaterialDuct ?? default; }
            set
            {
                if (_iomObject == null)
                    _iomObject = new TendonDuct();
                _iomObject.MaterialDuct = value;
            }
        }

        /// <summary>
        /// True if the duct is a debonding tube.
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Is debonding tube")]
        public bool IsDebondingTube
        {
            get { return _iomObject?.IsDebondingTube ?? false; }
            set
            {
                if (_iomObject == null)
                    _iomObject = new TendonDuct();
                _iomObject.IsDebondingTube = value;
            }
        }

        /// <summary>
        /// The diameter of the tendon duct.
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Diameter")]
        public double Diameter
        {
            get { return _iomObject?.Diameter ?? 0; }
            set
            {
                if (_iomObject == null)
                    _iomObject = new TendonDuct();
                // The value is stored without any unit conversion, unlike Location.
                _iomObject.Diameter = value;
            }
        }

        /// <summary>
        /// Gets or sets the location of the tendon duct in Rhino units.
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Location (Rhino units)")]
        public Rhino.Geometry.Point3d Location
        {
            get
            {
                return RhinoUnitHelper.Instance.ConvertFromSI(_location);
            }
            set
            {
                // Converted to SI before storing, so reading Location converts it back instead of
                // returning this field.
                _location = RhinoUnitHelper.Instance.ConvertToSI(value);
            }
        }
        #endregion
        #region Constructors

        public RhinoTendonDuct()
        {
            _iomObject = new TendonDuct();
        }

        public RhinoTendonDuct(Rhino.Geometry.Point3d location, int id, MaterialDuct materialDuct, bool isDebondingTube, double diameter)
        {
            // The TendonDuct must exist before the setters run; Location is converted to SI on
            // assignment.
            _iomObject = new TendonDuct();
            this.Location = location;
            this.Id = id;
            this.MaterialDuct = materialDuct;
            this.IsDebondingTube = isDebondingTube;
            this.Diameter = diameter;
        }

        public RhinoTendonDuct(RhinoTendonDuct other)
        {
            // A null source gives an empty TendonDuct at the default location.
            if (other == null)
            {
                _iomObject = new TendonDuct();
            }
            else
            {
                // A new TendonDuct is filled field by field, so the copy does not share the
                // source's TendonDuct; missing source values become 0, false or the enum default.
                _iomObject = new TendonDuct
                {
                    Id = other._iomObject?.Id ?? 0,
                    MaterialDuct = other._iomObject?.MaterialDuct ?? default,
                    IsDebondingTube = other._iomObject?.IsDebondingTube ?? false,
                    Diameter = other._iomObject?.Diameter ?? 0
                };

                // The SI value is copied directly, with no round trip through Rhino units.
                this._location = other._location;
            }
        }

        #endregion
        #region IGH_Goo
        public bool IsValid
        {
            get
            {
                // Nothing is checked, so IsValid is always true and IsValidWhyNot always succeeds
                // with an empty reason.
                return true;
            }
        }

        public new string TypeName
        {
            get { return "IdeaStatiCaTendonDuct"; }
        }

        public new string TypeDescription
        {
            get { return "IDEATendonDuct"; }
        }

        string Grasshopper.Kernel.Types.IGH_Goo.IsValidWhyNot
        {
            get { return this.IsValid ? string.Empty : "Invalid Tendon Duct"; }
        }

        public Grasshopper.Kernel.Types.IGH_Goo Duplicate()
        {
            // Relies on the copy constructor, so the result owns its own TendonDuct.
            return new RhinoTendonDuct(this);
        }

        public bool CastFrom(object source)
        {
            if (source == null)
                return false;

            // Matching types
            if (source is RhinoTendonDuct other)
            {
                // Takes the same values as the copy constructor, but writes them into this object
                // through its setters.
                this._location = other._location;
                this.Id = other.Id;
                this.MaterialDuct = other.MaterialDuct;
                this.IsDebondingTube = other.IsDebondingTube;
                this.Diameter = other.Diameter;

                return true;
            }
            else if (source is Grasshopper.Kernel.Types.IGH_Goo goo) // not matching types but implements IGH_goo
            {
                // A GH_Goo holding a RhinoTendonDuct, or goo whose ScriptVariable is one, is
                // unwrapped and cast again through the matching branch.
                if (goo is Grasshopper.Kernel.Types.GH_Goo<RhinoTendonDuct> ghGooTendonDuct && ghGooTendonDuct.Value != null)
                {
                    return this.CastFrom(ghGooTendonDuct.Value);
                }
                else if (goo.ScriptVariable() is RhinoTendonDuct scriptVariableTendonDuctAnchor)
                {
                    return this.CastFrom(scriptVariableTendonDuctAnchor);
                }
            }
            // Anything else, including goo whose value is not a RhinoTendonDuct, is a failed cast.
            return false;
        }

        public bool CastTo<Q>(out Q target)
        {
            object result = null;

            // Checked first, so requests for object or IGH_Goo receive the wrapper rather than the
            // TendonDuct.
            if (typeof(Q).IsAssignableFrom(typeof(RhinoTendonDuct)))
            {
                result = this;
            }
            else if (typeof(Q).IsAssignableFrom(typeof(TendonDuct)))
            {
                // Returns the wrapped TendonDuct; if it is null, the cast fails below.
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

            target = default;
            return false;
        }

        public object ScriptVariable()
        {
            // Scripts see the TendonDuct, and see this wrapper only when none exists.
            return this._iomObject ?? (object)this;
        }

        public Grasshopper.Kernel.Types.IGH_GooProxy EmitProxy()
        {
            // There is no proxy implemented for any of the geometry primitive classes 
            // So there is no point in providing one for the reference
            return null;
        }

        public bool IsValidWhyNot(out string reason)
        {
            if (this.IsValid)
            {
                reason = string.Empty;
                return true;
            }

            reason = "Invalid TendonDuct";
            return false;
        }
        #endregion
        #region IGH_ISerializable
        public bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // Writes no data and returns true.
            return true;
        }

        public bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            // Reads no data and returns false.
            return false;
        }
        #endregion
        #region ToString
        public override string ToString()
        {
            // F3 keeps three decimals, so Id 2 and Diameter 0.05 give "TendonDuct (Id=2,
            // Dia=0.050)" under a culture that uses a period separator.
            return $"TendonDuct (Id={Id}, Dia={Diameter:F3})";
        }
        #endregion
    }
}

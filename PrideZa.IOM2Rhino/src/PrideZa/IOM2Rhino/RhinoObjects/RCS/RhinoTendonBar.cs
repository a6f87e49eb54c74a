/*
 * Wraps a cross-section TendonBar as a Grasshopper goo value. Id, type, prestressing order, strand
 * count, reinforcement type and phase are read from and written to the wrapped TendonBar, while
 * Material, TendonDuct and the location are held on the wrapper itself. The location is kept in SI
 * units in a private field, and RhinoUnitHelper converts it to and from Rhino units on each
 * access. Duplicate goes through the copy constructor, and CastFrom copies the same state from
 * another RhinoTendonBar, given directly or unwrapped from other goo. CastTo and ScriptVariable
 * hand out either this wrapper or the TendonBar, depending on what is asked for.
 */
using SyneLin.OpenModel.CrossSection;
using System;
using VeltaLio.GHGoo;
using PrideZa.IOM2Rhino.OpenModelRS;

namespace PrideZa.IOM2Rhino.RhinoObjects.RCS
{
    /// <summary>
    /// Each TendonBar-backed getter returns 0, the enum default or
    /// DefaultPrestressReinforcementType when the TendonBar is null, and each setter creates one
    /// first, so those properties never need a TendonBar to exist beforehand.
    /// </summary>
    public class RhinoTendonBar : OpenObject<TendonBar>, Grasshopper.Kernel.Types.IGH_Goo, GH_IO.GH_ISerializable
    {
        #region Fields

        /// <summary>
        /// Fallback for PrestressReinforcementType, used by its getter and by the copy constructor
        /// when there is no TendonBar to read from; the number is cast straight into the enum.
        /// </summary>
        private const FatigueTypeOfPrestressingSteel DefaultPrestressReinforcementType = (FatigueTypeOfPrestressingSteel)4;

        /// <summary>
        /// Holds the location in SI units; it is never written into the TendonBar.
        /// </summary>
        private Rhino.Geometry.Point3d _location;

        #endregion

        #region Properties

        /// <summary>
        /// The material of the tendon bar.
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Material of tendon bar")]
        public RhinoMaterial Material { get; set; }

        /// <summary>
        /// The associated tendon duct of the tendon bar (optional).
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Associated tendon duct (optional)")]
        public RhinoTendonDuct TendonDuct { get; set; }

        /// <summary>
        /// The identifier of the tendon bar.
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Id")]
        public int Id
        {
            get { return _iomObject?.Id ?? 0;  }
            set
            {
                if(_iomObject== null)
                    _iomObject = new TendonBar();
                _iomObject.Id = value;
            }
        }

        /// <summary>
        /// The type of the tendon bar.
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Tendon type")]
        public TendonBarType TendonType
        {
            get { return _iomObject?.TendonType ?? default; }
            set
            {
                if (_iomObject == null)
                    _iomObject = new TendonBar();
                _iomObject.TendonType = value;
            }
        }

        /// <summary>
        /// The prestressing order of the tendon bar.
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Prestressing order")]
        public int PrestressingOrder
        {
            get { return _iomObject?.PrestressingOrder ?? 0; }
            set
            {
                if (_iomObject == null)
                    _iomObject = new TendonBar();
                _iomObject.PrestressingOrder = value;
            }
        }

        /// <summary>
        /// The number of strands in the tendon.
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Number of strands")]
        public int NumStrandsInTendon
        {
            get { return _iomObject?.NumStrandsInTendon ?? 0; }
            set
            {
                if (_iomObject == null)
                    _iomObject = new TendonBar();
                _iomObject.NumStrandsInTendon = value;
            }
        }

        /// <summary>
        /// The type of prestress reinforcement.
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Prestress reinforcement type")]
        public FatigueTypeOfPrestressingSteel PrestressReinforcementType
        {
            get { return _iomObject?.PrestressReinforcementType ?? DefaultPrestressReinforcementType; }
            set
            {
                if (_iomObject == null)
                    _iomObject = new TendonBar();
                _iomObject.PrestressReinforcementType = value;
            }
        }

        /// <summary>
        /// The phase of the tendon bar.
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Phase")]
        public int Phase
        {
            get { return _iomObject?.Phase ?? 0; }
            set
            {
                if (_iomObject == null)
                    _iomObject = new TendonBar();
                _iomObject.Phase = value;
            }
        }


        /// <summary>
        /// Gets or sets the location of the tendon bar in Rhino units.
        /// </summary>
        [GHProperty(isKeyProperty: true, description: "Location (Rhino units)")]
        public Rhino.Geometry.Point3d Location
        {
            get
            {
                // Only the SI value is stored, so every read converts it back through
                // RhinoUnitHelper.
                return RhinoUnitHelper.Instance.ConvertFromSI(_location);
            }
            set
            {
                // Incoming points are converted to SI before being stored, so Location and
                // _location are in different units.
                _location = RhinoUnitHelper.Instance.ConvertToSI(value);
            }
        }
        #endregion

        #region Constructors

        public RhinoTendonBar()
        {
            _iomObject = new TendonBar();
        }

        public RhinoTendonBar(Rhino.Geometry.Point3d location, int id, TendonBarType tendonType,
            RhinoMaterial material, int prestressingOrder, int numStrandsInTendon,
            FatigueTypeOfPrestressingSteel prestressReinforcementType, int phase,
            RhinoTendonDuct tendonDuct)
        {
            // The TendonBar is created before the setters run, and Location is converted to SI on
            // assignment just like a later set.
            _iomObject = new TendonBar();
            this.Location = location;
            this.Id = id;
            this.TendonType = tendonType;
            // Material and TendonDuct are stored on the wrapper only; this constructor does not
            // assign the TendonBar's own Material.
            this.Material = material;
            this.PrestressingOrder = prestressingOrder;
            this.NumStrandsInTendon = numStrandsInTendon;
            this.PrestressReinforcementType = prestressReinforcementType;
            this.Phase = phase;
            this.TendonDuct = tendonDuct;
        }

        public RhinoTendonBar(RhinoTendonBar other)
        {
            // A null source gives an empty TendonBar and leaves the location, Material and
            // TendonDuct at their defaults.
            if (other == null)
            {
                _iomObject = new TendonBar();
            }
            else
            {
                // A new TendonBar is filled field by field, so later edits to one wrapper's values
                // do not reach the other, although the TendonBar's Material reference is shared; a
                // source without a TendonBar gives 0, the enum default and
                // DefaultPrestressReinforcementType.
                _iomObject = new TendonBar
                {
                    Id = other._iomObject?.Id ?? 0,
                    TendonType = other._iomObject?.TendonType ?? default,
                    PrestressingOrder = other._iomObject?.PrestressingOrder ?? 0,
                    NumStrandsInTendon = other._iomObject?.NumStrandsInTendon ?? 0,
                    PrestressReinforcementType = other._iomObject?.PrestressReinforcementType ?? DefaultPrestressReinforcementType,
                    Phase = other._iomObject?.Phase ?? 0,
                    Material=other._iomObject?.Material
                };

                // The raw SI value is copied, so the point makes no round trip through Rhino
                // units.
                this._location = other._location;
                // Material and TendonDuct are shared references, not copies.
                this.Material = other.Material;
                this.TendonDuct = other.TendonDuct;
            }
        }

        #endregion
        #region IGH_Goo
        public bool IsValid
        {
            get
            {
                // No state is checked, so IsValid is always true, and both forms of IsValidWhyNot
                // report success with an empty reason.
                return true;
            }
        }

        public new string TypeName
        {
            get { return "IdeaStatiCaTendonBar"; }
        }

        public new string TypeDescription
        {
            get { return "IDEATendonBar"; }
        }

        string Grasshopper.Kernel.Types.IGH_Goo.IsValidWhyNot
        {
            get { return this.IsValid ? string.Empty : "Invalid Tendon Bar"; }
        }

        public Grasshopper.Kernel.Types.IGH_Goo Duplicate()
        {
            // Being a copy-constructor call, the duplicate shares Material and TendonDuct with
            // this bar.
            return new RhinoTendonBar(this);
        }

        public bool CastFrom(object source)
        {
            if (source == null)
                return false;

            // Matching types
            if (source is RhinoTendonBar other)
            {
                // Copies the same state as the copy constructor, but into this existing object and
                // through the setters; the location is taken in SI units.
                this._location = other._location;
                this.Material = other.Material;
                this.TendonDuct = other.TendonDuct;

                this.Id = other.Id;
                this.TendonType = other.TendonType;
                this.PrestressingOrder = other.PrestressingOrder;
                this.NumStrandsInTendon = other.NumStrandsInTendon;
                this.PrestressReinforcementType = other.PrestressReinforcementType;
                this.Phase = other.Phase;
                // The TendonBar's Material is set directly because no wrapper property carries it;
                // a source without a TendonBar sets it to null.
                this._iomObject.Material = other._iomObject?.Material;

                return true;
            }
            else if (source is Grasshopper.Kernel.Types.IGH_Goo goo) // not matching types but implements IGH_goo
            {
                // Other goo is unwrapped, first as a GH_Goo of this type holding a value, then
                // through its ScriptVariable, and the result goes back through the matching-type
                // branch.
                if (goo is Grasshopper.Kernel.Types.GH_Goo<RhinoTendonBar> ghGooTendonBar && ghGooTendonBar.Value != null)
                {
                    return this.CastFrom(ghGooTendonBar.Value);
                }
                else if (goo.ScriptVariable() is RhinoTendonBar scriptVariabletendonBar)
                {
                    return this.CastFrom(scriptVariabletendonBar);
                }
            }

            // Anything not matched above, including goo whose value is not a RhinoTendonBar, is a
            // failed cast.
            return false;
        }

        public bool CastTo<Q>(out Q target)
        {
            object result = null;

            // Order matters here: any type the wrapper is assignable to, such as object or
            // IGH_Goo, receives the wrapper itself before the TendonBar test is reached.
            if (typeof(Q).IsAssignableFrom(typeof(RhinoTendonBar)))
            {
                result = this;
            }
            else if (typeof(Q).IsAssignableFrom(typeof(TendonBar)))
            {
                // A type that accepts TendonBar but failed the first test gets the wrapped
                // TendonBar; if that is null, the cast fails below.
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
            // Scripts receive the plain TendonBar, and get this wrapper only when no TendonBar
            // exists.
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

            reason = "Invalid TendonBar";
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
            // For example, Id 3 gives "TendonBar (Id=3, Type=" followed by the TendonType value
            // name and ")".
            return $"TendonBar (Id={Id}, Type={TendonType})";
        }
        #endregion
    }
}

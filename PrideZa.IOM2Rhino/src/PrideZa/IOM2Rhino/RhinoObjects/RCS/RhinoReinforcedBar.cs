/*
 * Wraps an Open Model ReinforcedBar as Grasshopper data. The wrapped object holds the diameter, a
 * private field holds the location in SI units, and the wrapper holds the material. Location
 * converts between SI and current Rhino units each time it is read or written, and Outline builds
 * its circle from that converted point. Duplicate and CastFrom copy state from another bar, and
 * CastTo hands out either this wrapper or the wrapped Open Model object depending on the requested
 * type.
 */
using PrideZa.IOM2Rhino.OpenModelRS;
using VeltaLio.GHGoo.Interfaces;
using VeltaLio.GHGoo;
using Rhino.Geometry;
using GH_IO;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;

namespace PrideZa.IOM2Rhino.RhinoObjects.RCS
{
    /// <summary>
    /// Rhino representation of a reinforcement bar (IOM: ReinforcedBar).
    /// </summary>
    public class RhinoReinforcedBar : OpenObject<SyneLin.OpenModel.CrossSection.ReinforcedBar>, IGH_Goo, GH_ISerializable
    {
        /// <summary>
        /// Always in SI units. The copy constructor and CastFrom copy this field directly rather
        /// than going through Location, which avoids a convert-from then convert-to round trip.
        /// </summary>
        private Point3d _location;

        /// <summary>
        /// Material of the bar
        /// </summary>
        [GHProperty(true, "Material of the bar")]
        public RhinoMaterial Material { get; set; }

        /// <summary>
        /// Bar diameter
        /// </summary>
        [GHProperty(true, "Bar diameter")]
        public double Diameter
        {
            // Yields 0.0 when no wrapped object exists, so Outline and ToString still work.
            get { return _iomObject?.Diameter ?? 0.0; }
            set
            {
                // Creates the wrapped object on demand, so setting a diameter never fails on a
                // null wrapped object.
                if (_iomObject == null)
                    _iomObject = new SyneLin.OpenModel.CrossSection.ReinforcedBar();
                _iomObject.Diameter = value;
            }
        }

        /// <summary>
        /// Bar location in cross-section (Rhino units, e.g. mm).
        /// </summary>
        [GHProperty(true, "Bar location in cross-section (Rhino units)")]
        public Point3d Location
        {
            // Each read converts again, so the result follows the current Rhino unit setting.
            get
            {
                // Stored in SI units, converted to current Rhino units
                return RhinoUnitHelper.Instance.ConvertFromSI(_location);
            }
            // The incoming point is taken as current Rhino units.
            set
            {
                // Assume component sends values in current Rhino units and convert to SI
                _location = RhinoUnitHelper.Instance.ConvertToSI(value);
            }
        }

        /// <summary>
        /// Circle centred on the converted location in a plane parallel to world XY, with radius
        /// Diameter / 2; for example, a diameter of 16 gives a radius of 8.
        /// </summary>
        public Circle Outline
        {
            get
            {
                return new Circle(Location, Diameter / 2.0);
            }
        }

        public RhinoReinforcedBar()
        {
            _iomObject = new SyneLin.OpenModel.CrossSection.ReinforcedBar();
        }

        /// <summary>
        /// Location is set through its property, so the given point is treated as Rhino units and
        /// converted to SI before storage.
        /// </summary>
        public RhinoReinforcedBar(Point3d location, double diameter, RhinoMaterial material)
        {
            _iomObject = new SyneLin.OpenModel.CrossSection.ReinforcedBar();
            Location = location;
            Material = material;
            Diameter = diameter;
        }

        public RhinoReinforcedBar(RhinoReinforcedBar other)
        {
            // A null source yields an empty bar with diameter 0 and no material.
            if (other == null)
            {
                _iomObject = new SyneLin.OpenModel.CrossSection.ReinforcedBar();
                return;
            }

            // A new wrapped object is built, so the copy does not share it with the source; the
            // material references are shared.
            _iomObject = new SyneLin.OpenModel.CrossSection.ReinforcedBar
            {
                Diameter = other._iomObject?.Diameter ?? 0.0,
                Material = other._iomObject?.Material
            };

            _location = other._location;
            Material = other.Material;
        }

        #region IGH_Goo impl

        public bool IsValid => true;

        public string TypeName => "IdeaStatiCaLongitudinalBar";

        public string TypeDescription => "IDEALongitudinalBar";

        string IGH_Goo.IsValidWhyNot => IsValid ? string.Empty : "Invalid Reinforced Bar";

        public IGH_Goo Duplicate()
        {
            return new RhinoReinforcedBar(this);
        }

        public bool CastFrom(object source)
        {
            if (source == null)
                return false;

            // Overwrites this instance in place with the other bar's raw SI location, material and
            // diameter.
            if (source is RhinoReinforcedBar rb)
            {
                _location = rb._location;
                Material = rb.Material;
                Diameter = rb.Diameter;
                return true;
            }

            if (source is IGH_Goo goo)
            {
                // Unwraps a typed goo holder and recurses on its value.
                if (goo is GH_Goo<RhinoReinforcedBar> typed && typed.Value != null)
                    return CastFrom(typed.Value);

                if (goo.ScriptVariable() is RhinoReinforcedBar rb2)
                    return CastFrom(rb2);
            }

            return false;
        }

        public bool CastTo<Q>(out Q target)
        {
            object result = null;

            // Checks run in order. A Q that accepts this wrapper, such as object or IGH_Goo, gets
            // the wrapper. Q = ReinforcedBar gets the wrapped object. Any other Q, for example
            // Circle, fails and gets default(Q).
            if (typeof(Q).IsAssignableFrom(typeof(RhinoReinforcedBar)))
                result = this;
            else if (typeof(Q).IsAssignableFrom(typeof(SyneLin.OpenModel.CrossSection.ReinforcedBar)))
                result = _iomObject;
            else if (typeof(Q).IsAssignableFrom(typeof(object)))
                result = this;

            // Null when no branch matched, or when the wrapped object itself is null.
            if (result != null)
            {
                target = (Q)result;
                return true;
            }

            target = default(Q);
            return false;
        }

        public IGH_GooProxy EmitProxy()
        {
            // No Grasshopper proxy implementation for native .NET classes
            return null;
        }

        public object ScriptVariable()
        {
            // Scripts receive the wrapped Open Model bar; the wrapper is returned only when that
            // object is null.
            return _iomObject ?? (object)this;
        }

        #endregion

        public override string ToString()
        {
            // Uses the converted location with three decimals, for example "Dia=0.016,
            // Loc=(100.000,50.000)".
            return $"ReinforcedBar (Dia={Diameter:F3}, Loc=({Location.X:F3},{Location.Y:F3}))";
        }

        // GH_ISerializable implementations
        public bool Write(GH_IWriter writer)
        {
            return true;
        }

        public bool Read(GH_IReader reader)
        {
            return false;
        }
    }
}

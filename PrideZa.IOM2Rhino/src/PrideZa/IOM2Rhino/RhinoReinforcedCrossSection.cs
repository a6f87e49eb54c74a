/*
 * Groups reinforcement objects for a Rhino cross-section and exposes their geometry.
 * RhinoReinforcement2D carries four lists: bars, stirrups, tendon bars and ducts. The
 * RhinoReinforcedCrossSection constructor takes those same list instances, so later edits to the
 * layout lists show up in the section. Bar and stirrup outlines are rebuilt from stored data on
 * each call. Positions are kept in SI units and converted back when read.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using Rhino.Geometry;
using System.Collections.Generic;
using System.Linq;
using Rhino;

namespace PrideZa.IOM2Rhino
{
    public class RhinoReinforcement2D
    {
        public string Name;
        public List<RhinoReinforcedBar> Longitudinal = new List<RhinoReinforcedBar>();
        public List<RhinoStirrup> Stirrups = new List<RhinoStirrup>();
        public List<RhinoTendonBar> TendonBars = new List<RhinoTendonBar>();
        public List<RhinoTendonDuct> TendonDucts = new List<RhinoTendonDuct>();

        public RhinoReinforcement2D()
        {
        }

        /// <summary>
        /// The four lists are stored by reference, not copied.
        /// </summary>
        public RhinoReinforcement2D(List<RhinoReinforcedBar> longitudinal, List<RhinoStirrup> stirrups, List<RhinoTendonBar> tendonBars, List<RhinoTendonDuct> tendonDucts)
        {
            Longitudinal = longitudinal;
            Stirrups = stirrups;
            TendonBars = tendonBars;
            TendonDucts = tendonDucts;
        }
    }
    public class RhinoReinforcedCrossSection : OpenModelObject<ReinforcedCrossSection>
    {
        #region Fields

        public RhinoCrossSection CrossSection;
        public Plane BasePlane = Plane.WorldXY;
        public List<RhinoReinforcedBar> Longitudinal = new List<RhinoReinforcedBar>();
        public List<RhinoStirrup> Stirrups = new List<RhinoStirrup>();
        public List<RhinoTendonBar> TendonBars = new List<RhinoTendonBar>();
        public List<RhinoTendonDuct> TendonDucts = new List<RhinoTendonDuct>();

        #endregion

        #region Public methods
        public List<Circle> GetBarOutlines()
        {
            return Longitudinal.Select(x => x.Outline).ToList();
        }

        public List<PolyCurve> GetStirrupOutlines()
        {
            return Stirrups.Select(x => x.Outline).ToList();
        }

        /// <summary>
        /// Each surface is the planar region bounded by the stirrup's two offset edges, built at
        /// tolerance 0.001. Only the first Brep returned is kept.
        /// </summary>
        public List<Brep> GetStirrupSurfaces()
        {
            return Stirrups.Select(x => Brep.CreatePlanarBreps(x.Outlines, 0.001)[0]).ToList();
        }
        #endregion

        #region Constructors
        /// <summary>
        /// BasePlane is not set here and keeps its WorldXY default.
        /// </summary>
        public RhinoReinforcedCrossSection(string name, RhinoCrossSection crossSection, RhinoReinforcement2D layout) : base(name, 0)
        {
            CrossSection = crossSection;
            Longitudinal = layout.Longitudinal;
            Stirrups = layout.Stirrups;
            TendonBars = layout.TendonBars;
            TendonDucts = layout.TendonDucts;
        }
        #endregion
    }

    public class RhinoReinforcedBar : OpenObject<ReinforcedBar>
    {
        #region Fields
        private Point3d _location;

        public RhinoMaterial Material;
        #endregion

        #region Properties

        public double Diameter
        {
            get
            {
                return _iomObject.Diameter;
            }
            set
            {
                _iomObject.Diameter = value;
            }
        }

        /// <summary>
        /// The field holds SI coordinates and each read converts them back, so a point that is set
        /// and read again passes through both conversions.
        /// </summary>
        public Point3d Location { get => RhinoUnitHelper.Instance.ConvertFromSI(_location); set => _location = RhinoUnitHelper.Instance.ConvertToSI(value); }

        /// <summary>
        /// A new circle is built on every read, centred on Location in a plane parallel to world
        /// XY; a diameter of 0.02 gives radius 0.01.
        /// </summary>
        public Circle Outline { get => new Circle(Location, Diameter / 2); }
        #endregion

        #region Constructors

        public RhinoReinforcedBar(Point3d location, double diameter, RhinoMaterial material)
        {
            // The wrapped object is created first because the Diameter setter writes into it.
            _iomObject = new ReinforcedBar();
            Location = location;
            Material = material;
            Diameter = diameter;
        }

        #endregion

    }
}

/*
 * Converts cross-section definitions between Rhino geometry and OpenModel objects, in three kinds:
 * parametric or library shapes, single closed outlines with openings, and composite sections built
 * from positioned child sections. Each section class produces its curves through GetShapeOutlines,
 * and SetIomObject rebuilds the OpenModel object from them. AddToOpenModel calls SetIomObject only
 * for sections that were not imported, then validates the object and adds it. Shapes build their
 * outlines lazily through the Outlines property and SetOutlines, and the base SetOutlines draws a
 * small square. Parametric shape types are found by reflection, and attributes give them their
 * OpenModel type and parameter labels.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using PrideZa.IOM2Rhino.Factories;
using PrideZa.IOM2Rhino.Interfaces;
using Newtonsoft.Json;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    /// <summary>
    /// Composite section: each child section is placed by its positioning relative to
    /// _positionRefPlane, and the combined outlines are shifted so that their shared centroid sits
    /// at the origin.
    /// </summary>
    public class RhinoComponentCrossSection : RhinoCrossSection
    {
        /// <summary>
        /// Holds the OpenModel object passed in on import, or the one last built by SetIomObject;
        /// AddToOpenModel adds this field to the model.
        /// </summary>
        protected CrossSectionComponent _css;
        private List<RhinoCrossSectionComponent> _components = new List<RhinoCrossSectionComponent>();

        /// <summary>
        /// Import constructor: keeps the OpenModel object as given, and only the other constructor
        /// fills the component list.
        /// </summary>
        public RhinoComponentCrossSection(CrossSectionComponent css, RhinoMaterial material) : base(css, material)
        {
            _css = css;
        }

        private Plane _positionRefPlane;
        private Point3d _centroidPosition;

        /// <summary>
        /// Fixes the centroid once, here, so GetShapeOutlines later shifts every outline by that
        /// same point.
        /// </summary>
        public RhinoComponentCrossSection(Plane positionRefPlane, List<RhinoCrossSectionComponent> components, RhinoMaterial material, string name) : base(material, name)
        {
            _positionRefPlane = positionRefPlane;
            _components = components;
            SetCentroidPosition();
        }

        public override string DefaultPrefix()
        {
            throw new NotImplementedException();
        }

        public override object Duplicate()
        {
            return new RhinoComponentCrossSection(_positionRefPlane, _components, this.Material, this.Name);
        }

        /// <summary>
        /// Numbers components 1, 2, 3 in list order. Each component's geometry is taken from its
        /// outline in _positionRefPlane as is, without the centroid shift that GetShapeOutlines
        /// applies.
        /// </summary>
        internal override void SetIomObject()
        {
            CrossSectionComponent cssComponent = new CrossSectionComponent();
            cssComponent.Name = Name;
            cssComponent.Id = Id;
            GetShapeOutlines();

            int idCounter = 1;
            foreach (var component in _components)
            {
                // Each component gets the next Id and the section's own material, whatever the
                // component's cross-section material is.
                var iomComponent = new CssComponent
                {
                    Id = idCounter,
                    Material = new ReferenceElement(Material.IomObject),
                    Phase = component.Phase
                };
                var outline = component.GetShapeOutlines(_positionRefPlane)[0]; // Assuming one outline per component
                iomComponent.Geometry = Convert.FromRhino(outline, new List<PolyCurve>(), _positionRefPlane);
                cssComponent.Components.Add(iomComponent);
                idCounter++;
            }

            // Both fields point at the new object, so AddToOpenModel adds what was just built.
            _css = cssComponent;
            _iomObject = cssComponent;
        }

        /// <summary>
        /// Imported sections keep the object they were created from, and all others are rebuilt
        /// first. Validation runs before the object is added.
        /// </summary>
        public override void AddToOpenModel(OpenModel model)
        {
            if (!IsImported)
            {
                SetIomObject();
            }

            ValidateToIomModel(model);
            model.AddObject(_css);
        }

        public override RhinoMaterial GetMaterial()
        {
            return Material;
        }

        /// <summary>
        /// Collects one positioned outline per component, then moves each one by minus the centroid
        /// stored at construction.
        /// </summary>
        internal override List<PolyCurve> GetShapeOutlines()
        {
            List<PolyCurve> outlines = new List<PolyCurve>();

            foreach (var component in _components)
            {
                outlines.Add(component.GetShapeOutlines(_positionRefPlane)[0]); // Assuming one outline per component
            }

            // Example: with a combined centroid at (0.1, 0.05, 0), every outline moves by (-0.1,
            // -0.05, 0), which centres the whole section on the origin.
            for (int i = 0; i < outlines.Count; i++)
            {
                var outline = outlines[i];
                outlines[i] = TranslateCurveToCentroid(outline, _centroidPosition);
            }

            return outlines; // List of outer outlines for each component
        }

        /// <summary>
        /// Takes the area centroid of all component outlines together as one AreaMassProperties
        /// result. It is called only from the constructor.
        /// </summary>
        private void SetCentroidPosition()
        {
            List<PolyCurve> outlines = new List<PolyCurve>();
            foreach (var component in _components)
            {
                outlines.Add(component.GetShapeOutlines(_positionRefPlane)[0]); // Assuming one outline per component
            }
            var centroidResult = AreaMassProperties.Compute(outlines);
            _centroidPosition = centroidResult.Centroid;
        }

        /// <summary>
        /// Works on a duplicate so that the component's own outline is not moved. It throws if the
        /// duplicate is not a PolyCurve.
        /// </summary>
        private PolyCurve TranslateCurveToCentroid(PolyCurve curve, Point3d centroid)
        {
            Transform translation = Transform.Translation(-centroid.X, -centroid.Y, -centroid.Z);
            var translatedCurve = curve.Duplicate() as PolyCurve;

            if (translatedCurve == null)
                throw new InvalidOperationException("Failed to duplicate the curve.");

            translatedCurve.Transform(translation);

            return translatedCurve;
        }
    }

    /// <summary>
    /// Single closed outline with openings. It is written to OpenModel as a section of one
    /// component whose geometry is centred on the outline's net centroid.
    /// </summary>
    public class RhinoCrossSectionByOutline : RhinoCrossSection
    {
        public override object Duplicate()
        {
            return RhinoCrossSectionFactory.CreateFromRhino(this.Material, this._shape, this.MirrorY, this.MirrorZ, this.Principle, this.Name);
        }

        public override RhinoMaterial GetMaterial()
        {
            return Material;
        }

        /// <summary>
        /// Written as a component section of one component: the outline about its centroid.
        /// </summary>
        internal override void SetIomObject()
        {
            CrossSectionComponent css = new CrossSectionComponent();
            css.Name = Name;
            css.Id = Id;
            css.Components.Add(new CssComponent
            {
                Id = 1,
                Material = new ReferenceElement(Material.IomObject),
                Geometry = Convert.FromRhino(GetShapeOutlines()[0], new List<PolyCurve>(), Plane)
            });
            _iomObject = css;
        }

        /// <summary>
        /// Stores the shape as given; the outline is not centred until GetShapeOutlines runs.
        /// </summary>
        public RhinoCrossSectionByOutline(RhinoMaterial material, RhinoCrossSectionShape shape, bool mirrorY, bool mirrorZ, bool principle, string name)
            : base(material, name)
        {
            _shape = shape;
            MirrorY = mirrorY;
            MirrorZ = mirrorZ;
            Principle = principle;
        }

        /// <summary>
        /// Returns only the first outline, moved so that the centroid of the outline minus its
        /// openings lands at the origin. The openings affect the centroid but are not returned.
        /// </summary>
        internal override List<PolyCurve> GetShapeOutlines()
        {
            if (_shape is RhinoCrossSectionShapeByOutline shape)
            {
                var outline = shape.Outlines[0];
                // Compute centroid
                var centroid = ComputeCentroid(shape.Outlines[0], shape.Openings);

                // Translate outline to new centroid
                PolyCurve translatedOutline = TranslateCurveToCentroid(shape.Outlines[0], centroid);
                return new List<PolyCurve> { translatedOutline };
            }
            else throw new NotImplementedException("Only Shape by outline is implemented for component cross-sections currently");
        }

        /// <summary>
        /// Area-weighted centroid: the openings' areas and first moments are subtracted from the
        /// outline's. Example: a 2 by 2 square centred at (1,1) has area 4 and moment (4,4). A 1 by
        /// 1 opening centred at (1.5,1.5) removes area 1 and moment (1.5,1.5), which gives
        /// (2.5,2.5)/3, about (0.83,0.83). If the openings cancel the whole area, the area is zero
        /// and the coordinates come out non-finite.
        /// </summary>
        private Point3d ComputeCentroid(PolyCurve outline, List<PolyCurve> openings)
        {
            AreaMassProperties areaProperties = AreaMassProperties.Compute(outline);
            double area = areaProperties.Area;
            Vector3d moment = new Vector3d(areaProperties.Centroid) * areaProperties.Area;
            foreach (var opening in openings)
            {
                AreaMassProperties openingProperties = AreaMassProperties.Compute(opening);
                area -= openingProperties.Area;
                moment -= new Vector3d(openingProperties.Centroid) * openingProperties.Area;
            }
            return new Point3d(moment / area);
        }

        /// <summary>
        /// Same as the composite section's helper: it moves a duplicate, so the shape's stored
        /// outline stays where it is.
        /// </summary>
        private PolyCurve TranslateCurveToCentroid(PolyCurve curve, Point3d centroid)
        {
            Transform translation = Transform.Translation(-centroid.X, -centroid.Y, -centroid.Z);
            var translatedCurve = curve.Duplicate() as PolyCurve;

            if (translatedCurve == null)
                throw new InvalidOperationException("Failed to duplicate the curve.");

            translatedCurve.Transform(translation);

            return translatedCurve;
        }
    }

    /// <summary>
    /// One child of a composite section: a source section, its Positioning and a Phase that is
    /// copied onto the OpenModel component.
    /// </summary>
    public class RhinoCrossSectionComponent
    {
        private RhinoCrossSection _crossSection;

        public int Phase { get; set; }
        public RhinoCrossSection CrossSection => _crossSection;
        public RhinoComponentPositioning Positioning { get; set; } = new RhinoComponentPositioning();

        public RhinoCrossSectionComponent(RhinoCrossSection crossSection, RhinoComponentPositioning positioning, int phase = 0)
        {
            Positioning = positioning;
            _crossSection = crossSection;
            Phase = phase;
        }

        /// <summary>
        /// Takes only the first outline of the child section, in that section's own coordinates,
        /// and translates it to the position that Positioning computes from positionRef. For a
        /// RhinoCrossSectionByOutline child, that outline is already centred on its centroid before
        /// the translation.
        /// </summary>
        internal List<PolyCurve> GetShapeOutlines(Plane positionRef)
        {
            var crossSection = this.CrossSection.GetShapeOutlines()[0];
            var positionOfCrossSection = Positioning.ComputePosition(positionRef);
            var transformedCrossSection = CurveTools.TranslateCurve(crossSection, positionOfCrossSection);



            return new List<PolyCurve> { transformedCrossSection };
        }
    }

    /// <summary>
    /// Section whose geometry comes from a parametric or library shape and is written to OpenModel
    /// as a CrossSectionParameter.
    /// </summary>
    public class RhinoCrossSectionParameteric : RhinoCrossSection
    {
        protected CrossSectionParameter _css;

        /// <summary>
        /// Shapes that are not parametric, such as outline shapes, report General.
        /// </summary>
        public CrossSectionType CrossSectionType
        {
            get
            {
                if (_shape is RhinoCrossSectionShapeParametric shape)
                {
                    return shape.GetCrossSectionType();
                }
                else
                {
                    return CrossSectionType.General;
                }
            }
        }

        /// <summary>
        /// Import constructor. A blank OpenModel name is replaced by Css_ plus the Id in the
        /// OpenModel object too, and the Rhino name always gets an Id prefix. Example: Id 7 named
        /// Beam becomes 7_Beam, and Id 7 with no name becomes 7_Css_7.
        /// </summary>
        public RhinoCrossSectionParameteric(CrossSectionParameter cssParameter, RhinoMaterial material) : base(cssParameter, material)
        {
            this.Id = cssParameter.Id;

            var name = cssParameter.Name;
            if (string.IsNullOrEmpty(name))
            {
                name = "Css_" + cssParameter.Id.ToString();
                _iomObject.Name = name;
            }
            Name = cssParameter.Id.ToString() + "_" + name;
            _shape = RhinoCrossSectionShapeFactory.CreateShape(cssParameter);
            _css = cssParameter;
        }

        /// <summary>
        /// Rhino-side constructor: _css stays unset until SetIomObject builds it.
        /// </summary>
        public RhinoCrossSectionParameteric(RhinoMaterial material, RhinoCrossSectionShape shape, string name, bool mirrorY = false, bool mirrorZ = false, bool principle = false) : base(material, name)
        {
            _shape = shape;
            MirrorY = mirrorY;
            MirrorZ = mirrorZ;
            Principle = principle;
        }

        /// <summary>
        /// Returns the shape's lazily built outline list itself, not a copy.
        /// </summary>
        internal override List<PolyCurve> GetShapeOutlines()
        {
            return _shape.Outlines;
        }

        /// <summary>
        /// Swaps in a library shape and clears the old parameters, so that _css then describes only
        /// that library entry. It needs _css to be set already, by the import constructor or by
        /// SetIomObject.
        /// </summary>
        internal void SetShapeByNameFromDB(Libraries.DatabaseShape databaseShape)
        {
            _shape = new RhinoCrossSectionShapeByName(databaseShape);
            _css.Parameters.Clear();
            _shape.SetCrossSectionShape(_css);
            _iomObject = _css;
        }

        /// <summary>
        /// Returns an empty list for shapes that are not parametric. Values and descriptors use the
        /// same property filter, so their counts match.
        /// </summary>
        public List<double> GetParameterValues()
        {
            if (_shape is RhinoCrossSectionShapeParametric shape)
            {
                return shape.GetParameterValues();
            }
            else
            {
                return new List<double>();
            }
        }

        public List<string> GetParameterDescriptors()
        {
            if (_shape is RhinoCrossSectionShapeParametric shape)
            {
                return shape.GetParameterDescriptors();
            }
            else
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Returns _css serialized as indented JSON. While _css is unset, the result is the JSON
        /// null literal.
        /// </summary>
        public override string DeserializeJson()
        {
            return JsonConvert.SerializeObject(_css, Formatting.Indented);
        }

        public override RhinoMaterial GetMaterial()
        {
            return Material;
        }

        /// <summary>
        /// Builds a fresh object on each call: the type comes from the shape, then a reference to
        /// the section material, the name and the Id, then an empty parameter list that the shape
        /// fills.
        /// </summary>
        internal override void SetIomObject()
        {
            CrossSectionParameter css = new CrossSectionParameter();

            css.CrossSectionType = this.CrossSectionType;

            css.Material = new ReferenceElement(Material.IomObject);
            css.Name = Name;
            css.Id = Id;
            css.Parameters = new List<Parameter>();
            _shape.SetCrossSectionShape(css);
            _css = css;
            _iomObject = css;
        }

        /// <summary>
        /// Same order as the composite section: rebuild unless imported, validate, then add _css.
        /// </summary>
        public override void AddToOpenModel(OpenModel model)
        {
            if (!IsImported)
            {
                SetIomObject();
            }

            ValidateToIomModel(model);
            model.AddObject(_css);
        }

        public override object Duplicate()
        {
            return RhinoCrossSectionFactory.CreateFromRhino(this.Material, this._shape, this.MirrorY, this.MirrorZ, this.Principle, this.Name);
        }
    }

    /// <summary>
    /// Base for every shape kind: holds the outline curves, the drawing plane and the parameter
    /// data, and builds the outlines on first read.
    /// </summary>
    public abstract class RhinoCrossSectionShape : IGemetricCrossSection
    {
        /// <summary>
        /// The first read calls SetOutlines; later reads return the stored list as long as it is
        /// not null.
        /// </summary>
        public List<PolyCurve> Outlines
        {
            get
            {
                if (_outline == null)
                {
                    SetOutlines();
                }
                return _outline;
            }
        }

        protected List<PolyCurve>? _outline;
        protected PolyCurve? _inline;

        public Plane Plane = Plane.WorldXY;

        internal List<double> _parameters;
        internal string UniqueName = "";

        public RhinoCrossSectionShape() { }

        public virtual Brep GetArea()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Fallback shape: a 0.04 by 0.04 square centred on Plane's origin. It is converted to arcs
        /// and lines with a 0.001 tolerance, a one-degree angle tolerance (0.0174533 rad) and
        /// segment lengths between 0.001 and 100.
        /// </summary>
        public virtual void SetOutlines()
        {
            // default shape
            double x = 0.02;
            double y = 0.02;
            var boundingBox2d = new Rectangle3d(this.Plane, new Interval(-x, x), new Interval(-y, y));
            PolyCurve? rectangleCurve = null;
            rectangleCurve = boundingBox2d.ToNurbsCurve().ToArcsAndLines(0.001, 0.0174533, 0.001, 100);
            // A failed conversion throws instead of storing an empty outline list.
            if (rectangleCurve == null)
            {
                throw new Exception("Error creating Cross-Section Geometry");
            }

            _outline = [rectangleCurve];
        }

        /// <summary>
        /// Shapes that can be written as parameters override this to fill css.
        /// </summary>
        internal virtual void SetCrossSectionShape(CrossSectionParameter css)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Shape looked up by library name. Only the name is written to OpenModel. The outlines come
    /// from an inner concrete shape when one was built from a database entry, and otherwise from
    /// the default square.
    /// </summary>
    [IomType(CrossSectionType.LibParamCrossSection)]
    public class RhinoCrossSectionShapeByName : RhinoCrossSectionShapeParametric
    {
        readonly RhinoCrossSectionShape _shape;

        /// <summary>
        /// Reads the first string parameter named UniqueName, and First throws
        /// InvalidOperationException when there is none. _shape stays null here, so the outlines
        /// fall back to the default square.
        /// </summary>
        public RhinoCrossSectionShapeByName(CrossSectionParameter css_UniqueName)
        {
            var strings = css_UniqueName.Parameters.OfType<ParameterString>().ToList();

            UniqueName = strings.Where(x => x.Name == "UniqueName").Select(x => x.Value).First();
        }

        public RhinoCrossSectionShapeByName(string name)
        {
            UniqueName = name;
        }

        /// <summary>
        /// Maps the database section type string to a concrete shape and copies the dimensions
        /// field by field. For RolledCHS the radius is half of D: D 0.1 gives R 0.05.
        /// </summary>
        public RhinoCrossSectionShapeByName(Libraries.DatabaseShape dbShape)
        {
            UniqueName = dbShape.Name;
            switch (dbShape.CrossSectionType)
            {
                case "RolledI":
                    _shape = new RhinoCrossSection_I
                    {
                        H = dbShape.D,
                        B = dbShape.B,
                        S = dbShape.tw,
                        T = dbShape.tf
                    };
                    break;

                case "RolledU":
                    _shape = new RhinoCrossSection_Channel
                    {
                        D = dbShape.D,
                        B = dbShape.B,
                        tw = dbShape.tw,
                        tf = dbShape.tf,
                        rf = dbShape.r1,
                        rw = dbShape.rw,
                        tapperF = dbShape.tapperF
                    };
                    break;

                case "RolledCHS":
                    _shape = new RhinoCrossSection_CHS
                    {
                        R = dbShape.D / 2,
                        t = dbShape.t
                    };
                    break;

                case "RolledRHS":
                    _shape = new RhinoCrossSection_RHS
                    {
                        D = dbShape.D,
                        B = dbShape.B,
                        t = dbShape.t,
                        r1 = dbShape.r1,
                        r2 = dbShape.r2
                    };
                    break;

                case "Rect":
                    _shape = new RhinoCrossSection_Rect
                    {
                        D = dbShape.D,
                        B = dbShape.B

                    };
                    break;

                case "RolledAngle":
                    _shape = new RhinoCrossSection_Angle
                    {
                        D = dbShape.D,
                        B = dbShape.B,
                        t = dbShape.t,
                        rw = dbShape.rw,
                        r2 = dbShape.r2
                    };
                    break;

                // Unknown types leave _shape null, so SetOutlines draws the default shape.
                default:

                    break;


            }
        }

        public void FromRhino(string name)
        {
            UniqueName = name;
        }

        /// <summary>
        /// Numeric parameters are ignored, because this shape is defined only by its name.
        /// </summary>
        public override void FromRhino(List<double> inputParameters)
        {
        }

        /// <summary>
        /// Leaves filling css to the library lookup by UniqueName.
        /// </summary>
        internal override void SetCrossSectionShape(CrossSectionParameter css)
        {
            CrossSectionFactory.FillLibraryShape(css, UniqueName);
        }

        /// <summary>
        /// Reads the inner shape's Outlines, which builds them on first use.
        /// </summary>
        public override void SetOutlines()
        {
            if (_shape != null)
            {
                _outline = _shape.Outlines;
            }
            else
            {
                base.SetOutlines();
            }
        }
    }

    /// <summary>
    /// Shape given directly by one outer outline and its openings.
    /// </summary>
    public class RhinoCrossSectionShapeByOutline : RhinoCrossSectionShape
    {
        protected List<PolyCurve>? _openings;

        /// <summary>
        /// Returns a new empty list when no openings were set, so adding to that list stores
        /// nothing.
        /// </summary>
        public List<PolyCurve> Openings
        {
            get
            {
                if (_openings != null)
                {
                    return _openings;
                }
                else
                {
                    return new List<PolyCurve>();
                }
            }
        }

        /// <summary>
        /// With this constructor _outline stays null, and because SetOutlines does nothing,
        /// Outlines returns null.
        /// </summary>
        public RhinoCrossSectionShapeByOutline() { }

        /// <summary>
        /// Each curve goes through CurveTools.ValidateOutline with the given plane before it is
        /// stored.
        /// </summary>
        public RhinoCrossSectionShapeByOutline(PolyCurve outline, List<PolyCurve> openings, Plane plane)
        {
            _outline = new List<PolyCurve> { CurveTools.ValidateOutline(plane, outline) };
            _openings = openings.Select(x => CurveTools.ValidateOutline(plane, x)).ToList();
        }

        /// <summary>
        /// Outlines come only from the constructor; nothing is generated here.
        /// </summary>
        public override void SetOutlines()
        {
        }
    }

    /// <summary>
    /// Shape defined by numeric dimensions, which are exposed as public double or int properties
    /// and read by reflection.
    /// </summary>
    public abstract class RhinoCrossSectionShapeParametric : RhinoCrossSectionShape
    {
        public abstract void FromRhino(List<double> inputParameters);

        public RhinoCrossSectionShapeParametric() { }

        /// <summary>
        /// FromRhino runs on the derived type before that type's constructor body, so it cannot
        /// rely on anything that body sets.
        /// </summary>
        public RhinoCrossSectionShapeParametric(List<double> inputParameters)
        {
            FromRhino(inputParameters);
        }

        public virtual CrossSectionType GetCrossSectionType()
        {
            return GetCrossSectionType(this.GetType());
        }

        /// <summary>
        /// Lists each concrete direct subclass in this assembly, except the name shape and the
        /// empty shape. Each is keyed by its OpenModel type, with labels for its double properties
        /// only. Two types with the same CrossSectionType, including two without IomType, make Add
        /// throw ArgumentException.
        /// </summary>
        public static SortedDictionary<CrossSectionType, List<string>> GetParametricTypeNames()
        {
            SortedDictionary<CrossSectionType, List<string>> descriptors = new SortedDictionary<CrossSectionType, List<string>>();

            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes().Where(t => t.BaseType == typeof(RhinoCrossSectionShapeParametric) && !t.IsAbstract).OrderBy(t => GetCrossSectionType(t)))
            {
                if (type != typeof(RhinoCrossSectionShapeByName) && type != typeof(RhinoDefaultEmptyShape))
                {
                    var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                                                  .Where(p => p.PropertyType == typeof(double));


                    descriptors.Add(GetCrossSectionType(type), GetParameterDescriptors(properties));
                }
            }
            return descriptors;
        }

        /// <summary>
        /// A property without a SummaryAttribute gets the text No summary available, so there is
        /// one entry per property.
        /// </summary>
        private static List<string> GetParameterDescriptors(IEnumerable<PropertyInfo> properties)
        {
            var descriptors = new List<string>();
            foreach (var property in properties)
            {
                var summaryAttribute = property.GetCustomAttribute<SummaryAttribute>();
                string summary = summaryAttribute?.Summary ?? "No summary available";
                descriptors.Add(summary);
            }
            return descriptors;
        }


        /// <summary>
        /// Unlike GetParametricTypeNames, this includes int properties as well as double ones.
        /// </summary>
        internal List<string> GetParameterDescriptors()
        {
            var properties = GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.PropertyType == typeof(double) || p.PropertyType == typeof(int)).ToList();
            return GetParameterDescriptors(properties);
        }

        /// <summary>
        /// Int values become doubles when they are added through dynamic. The filter matches
        /// GetParameterDescriptors, so both lists have the same count.
        /// </summary>
        internal List<double> GetParameterValues()
        {
            var properties = GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.PropertyType == typeof(double) || p.PropertyType == typeof(int));

            var parameterValues = new List<double>();
            foreach (var property in properties)
            {
                dynamic propertyValue = property.GetValue(this, null);
                parameterValues.Add(propertyValue);
            }
            return parameterValues;
        }

        /// <summary>
        /// Types without IomType count as LibParamCrossSection.
        /// </summary>
        public static CrossSectionType GetCrossSectionType(Type type)
        {
            var attr = type.GetCustomAttribute<IomTypeAttribute>();
            return attr?.CrossSectionType ?? CrossSectionType.LibParamCrossSection;
        }
    }
}

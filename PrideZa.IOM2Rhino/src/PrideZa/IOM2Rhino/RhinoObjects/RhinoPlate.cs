/*
 * Converts a plate between Rhino geometry and OpenModel PlateData. A plate is a planar outline
 * with openings on a base plane that lies at mid-thickness, plus a thickness, a material and a
 * negative-volume flag. Built from PlateData, the geometry is converted onto that plane. Built
 * from Rhino curves, the input plane is first shifted to the centre according to which face the
 * outline was drawn on. The centre surface and the solid volume are built the first time they are
 * read and then kept. SetIomObject writes the current state back to PlateData, and baking adds the
 * volume on a layer with the PlateData fields attached as user strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Geometry3D;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.Factories;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.OpenModelRS;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoPlate : OpenModelObject<PlateData>, ICuttingObject, IConnectedPart
    {
        /// <summary>
        /// Cached centre surface. The PlateData constructor fills it directly; otherwise it stays
        /// null until Centre is first read.
        /// </summary>
        private Brep _centre;
        private PolyCurve _outline;
        private List<PolyCurve> _openings;
        private Plane _basePlane;
        private Brep _volume;
        private double _thickness;

        /// <summary>
        /// States where the supplied outline lies within the plate's thickness: on the centre
        /// plane, on the front face (+Z of the centre) or on the back face (-Z).
        /// </summary>
        public enum PerimeterInputPosition
        {
            Centre = 0,
            Front = 1,
            Back = 2
        }

        public double Thickness { get => _thickness; }

        private RhinoMaterial _material;
        public RhinoMaterial Material { get => _material; set => _material = value; }


        public override string DefaultPrefix()
        {
            return "Plate";
        }

        public override string GetLayerName()
        {
            return base.GetLayerName() + "::Plate";
        }

        public override System.Drawing.Color GetLayerColor()
        {
            return System.Drawing.Color.Blue;
        }

        internal RhinoPlate(PlateData iomPlate, SimpleStorage<RhinoMaterial> materialStorage)
            : base(iomPlate, iomPlate.Name)
        {
            // If the material name is not in storage, TryGetValue leaves _material at its default
            // value.
            materialStorage.TryGetValue(iomPlate.Material, out _material);
            // This conversion also sets _basePlane, which the outline and opening conversions
            // below use, so it has to come first.
            _centre = Convert.ToRhino(iomPlate, out _basePlane);
            _outline = Convert.ToRhino(iomPlate.Geometry.Outline, _basePlane);

            _openings = new List<PolyCurve>(iomPlate.Geometry.Openings.ConvertAll((x => Convert.ToRhino(x, _basePlane))));
            _thickness = iomPlate.Thickness;

            // Copies the original model id when constructed from an IOM plate object
            this._originalModelId = iomPlate.OriginalModelId;
            IsNegativeVolumne = iomPlate.IsNegativeObject;
        }

        public PolyCurve Outline => _outline;

        public List<PolyCurve> Openings => _openings;


        public RhinoPlate(PolyCurve outline, List<PolyCurve> openings,
            Plane plane, PerimeterInputPosition inputPosition, double thickness,
            RhinoMaterial material, string originalModelId, string name)
            : base(name)
        {
            // A fresh PlateData whose fields stay empty until SetIomObject copies this plate's
            // state into it.
            _iomObject = new PlateData();

            // Only an exact empty string leads to SetGuid. Any other value, null included, is kept
            // as the original model id.
            if (originalModelId == "")
            {
                SetGuid();
            }
            else
            {
                this._originalModelId = originalModelId;
            }

            this.Material = material;

            // The plane is moved to mid-thickness first, so the outline and the openings are
            // validated against the centre plane.
            _basePlane = FindBasePlane(plane, inputPosition, thickness);
            _outline = CurveTools.ValidateOutline(_basePlane, outline);
            _openings = new List<PolyCurve>(openings.Select((x => CurveTools.ValidateOutline(_basePlane, x))));
            _thickness = thickness;
        }

        private Plane FindBasePlane(Plane inputPlane, PerimeterInputPosition inputPosition, double thickness)
        {
            // Example: with thickness 20 and the outline on the front face, the polarity is -1 and
            // the offset is -10, which brings the plane to the centre. Back gives +10 and Centre
            // gives 0.
            var translationPolarity = 0;
            if (inputPosition == PerimeterInputPosition.Front)
            {
                translationPolarity = -1;
            }
            if (inputPosition == PerimeterInputPosition.Back)
            {
                translationPolarity = 1;
            }

            return inputPlane.OffsetPlaneInZ(translationPolarity * thickness / 2);
        }

        public RhinoPlate(RhinoPlate plate) : base(plate.Name)
        {
            // Copies the plane, thickness, material and original id. The outline and openings list
            // are the same instances as in the source plate. The negative-volume flag and the
            // cached centre and volume are not copied; the cached geometry is rebuilt when first
            // read.
            _iomObject = new PlateData();

            _originalModelId = plate._originalModelId;
            this.Material = plate.Material;

            _basePlane = plate._basePlane;
            _outline = plate._outline;
            _openings = plate._openings;
            _thickness = plate._thickness;
        }

        /// <summary>
        /// Planar geometry of the plate centre
        /// </summary>
        public Brep Centre
        {
            get
            {
                if (_centre == null)
                {
                    setCentreSurface();
                }
                return _centre;
            }
        }

        private void setCentreSurface()
        {
            // Only the first planar brep built from the outline, at tolerance 0.001, is used. Each
            // opening is then added to its face 0 as an inner loop, which cuts the holes.
            Brep centreSurface = Brep.CreatePlanarBreps(_outline, 0.001)[0];

            foreach (PolyCurve opening in _openings)
            {
                centreSurface.Loops.AddPlanarFaceLoop(0, BrepLoopType.Inner, new List<Curve> { opening });
            }
            _centre = centreSurface;
        }


        /// <summary>
        /// LCS placed at the origin of the plate with its X and Y axes defined in the plane of the outline.
        /// </summary>
        public Plane BasePlane
        {
            get
            {
                if (!_basePlane.IsValid)
                {
                    setCentreSurface();
                }
                return _basePlane;
            }
        }

        private void setVolume()
        {
            // The centre face is offset by half the thickness on both sides into a solid, so the
            // volume is centred on the base plane. For example, thickness 20 gives faces at -10
            // and +10. The thickness is also stored on the brep as a user string.
            Brep volume = Brep.CreateFromOffsetFace(this.Centre.Faces[0], Thickness / 2, 0.001, true, true);
            volume.SetUserString("Thickness", Thickness.ToString());
            _volume = volume;
        }

        /// <summary>
        /// Volumetric geometry of the plate: from the plate centreline LCS origin extruded symmetrically in positive and negative z-axis direction
        /// </summary>
        public Brep Volume
        {
            get
            {
                if (_volume == null)
                {
                    setVolume();
                }
                return _volume;
            }
        }

        /// <summary>
        /// Flag indicating if the plate is part of the member connection object or shape
        /// </summary>
        public bool IsNegativeVolumne { get; set; }

        public string PartOriginalModelId => OriginalModelId;

        public Plane GetCutPlaneFront()
        {
            // Plane of the front face, half the thickness along +Z from the centre plane.
            return _basePlane.OffsetPlaneInZ(1 * _thickness / 2);
        }

        public Plane GetCutPlaneBack()
        {
            return _basePlane.OffsetPlaneInZ(-1 * _thickness / 2);
        }

        /// <summary>
        /// Maps the point into base-plane coordinates. A positive local Z means the point is on the
        /// front side, so the front plane is returned. Zero or a negative Z gives the back plane.
        /// Example: thickness 20 and a local Z of 3 give the plane at +10.
        /// </summary>
        public Plane GetCutPlaneClosest(Point3d TestPoint)
        {
            Point3d local = Point3d.Unset;
            _basePlane.RemapToPlaneSpace(TestPoint, out local);
            if (local.Z > 0)
            {
                return GetCutPlaneFront();
            }
            return GetCutPlaneBack();
        }

        public override void BakeToRhino(RhinoDoc doc, RhinoImportOptions options)
        {
            // Reading Volume here builds the solid if it has not been built yet.
            doc.Objects.AddBrep(Volume, GetObjectAttributes(doc));
        }

        public override ObjectAttributes GetObjectAttributes(RhinoDoc doc)
        {
            ObjectAttributes atts = new ObjectAttributes();
            // The layer is found by its name, which ends in ::Plate, or created in blue.
            atts.LayerIndex = LayerTools.FindOrCreateLayer(doc, GetLayerName(), GetLayerColor());

            foreach (KeyValuePair<string, string> kp in ObjectUserStrings())
            {
                atts.SetUserString(kp.Key, kp.Value);
            }

            return atts;
        }

        private Dictionary<string, string> ObjectUserStrings()
        {
            // Reads every runtime field of the PlateData through reflection and keys each entry by
            // the field name. Null values are stored as the text "null", and all other values as
            // their ToString result.
            Dictionary<string, string> result = new Dictionary<string, string>();
            System.Type iomType = this._iomObject.GetType();
            List<System.Reflection.FieldInfo> fields = iomType.GetRuntimeFields().ToList();

            for (int i = 0; i < fields.Count; i++)
            {
                object val = fields[i].GetValue(_iomObject);
                if (val == null)
                {
                    result.Add(fields[i].Name, "null");
                    continue;
                }
                result.Add(fields[i].Name, val.ToString());
            }



            return result;
        }


        #region ICuttingObject

        public GeometryBase GetCutGeometry(CutMethod cutMethod)
        {
            throw new NotImplementedException();
        }

        public Brep GetCutVolume()
        {
            throw new NotImplementedException();
        }

        public Plane GetCutPlane(DistanceComparison distanceComparison)
        {
            throw new NotImplementedException();
        }

        public int ElementId()
        {
            // Returns the Id held on the PlateData, which SetIomObject copies from this object's
            // Id.
            return _iomObject.Id;
        }
        #endregion

        internal override void SetIomObject()
        {
            _iomObject.Name = Name;
            _iomObject.Id = Id;
            // The origin is converted using meters as the unit, while the axes are passed straight
            // to the converter.
            _iomObject.Origin = Convert.FromRhino(_basePlane.Origin, UnitSystem.Meters);
            _iomObject.AxisX = Convert.FromRhino(_basePlane.XAxis);
            _iomObject.AxisY = Convert.FromRhino(_basePlane.YAxis);
            _iomObject.AxisZ = Convert.FromRhino(_basePlane.ZAxis);
            _iomObject.Geometry = Convert.FromRhino(_outline, _openings, _basePlane);
            // The material is written by name, so Material must be set when this runs.
            _iomObject.Material = Material.Name;
            _iomObject.IsNegativeObject = IsNegativeVolumne;
            _iomObject.Thickness = Thickness;
            _iomObject.OriginalModelId = OriginalModelId;
        }

        public override object Duplicate()
        {
            // _basePlane is already at mid-thickness, so Centre is passed and FindBasePlane
            // applies no offset. The constructor does not carry the negative-volume flag, so
            // negative plates are wrapped in RhinoNegativeVolumePlate, whose constructor sets the
            // flag again.
            RhinoPlate dupPlate = new RhinoPlate(_outline, _openings,
                _basePlane, PerimeterInputPosition.Centre, _thickness,
                @Material, OriginalModelId, Name);

            if (IsNegativeVolumne)
            {
                return new RhinoNegativeVolumePlate(dupPlate);
            }
            return dupPlate;
        }

        public int ObjectId()
        {
            return this.Id;
        }
    }
}

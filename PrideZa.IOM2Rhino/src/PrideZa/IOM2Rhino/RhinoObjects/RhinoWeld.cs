/*
 * Represents a weld between two connected parts as a straight Rhino line, wrapping Open Model
 * WeldData through WeldWrapper. The import constructor resolves the material from shared storage
 * and converts the endpoints. It then finds both parts on the connection point by the first two
 * connected part IDs. The curve constructor keeps only the curve's endpoints, projecting them onto
 * a plane when that plane is valid. SetIomObject writes the name, Id, weld property, part IDs and
 * endpoints in meters back into the wrapped data, and it needs both parts and the weld property
 * set beforehand. RhinoWeldProperty keeps a local weld type alongside the Open Model one and maps
 * between them by enum member name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino.Factories;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.Plugin;
using Rhino;
using Rhino.Commands;
using Rhino.Geometry;
using PrideZa.IOM2Rhino.OpenModelRS;
using PrideZa.IOM2Rhino.RhinoObjects.Enums;

namespace PrideZa.IOM2Rhino.RhinoObjects
{

    public class RhinoWeld : OpenModelObject<WeldWrapper>
    {
        /// <summary>
        /// Mapping to and from WeldType uses member names through Enum.TryParse, not the numeric
        /// values.
        /// </summary>
        public enum IOMWELDTYPE
        {
            NotSpecified = 0,
            Fillet = 1,
            FilletRear = 2,
            DoubleFillet = 3,
            Bevel = 4,
            Square = 5,
            Plug = 6,
            Contact = 7
        }
        public RhinoWeldProperty WeldProperty;
        /// <summary>
        /// Both constructors set this field; the Line getter throws if it is null.
        /// </summary>
        private LineCurve _line;

        /// <summary>
        /// SetIomObject reads PartOriginalModelId from both parts, so both must be non-null by
        /// then.
        /// </summary>
        internal IConnectedPart _part1;
        internal IConnectedPart _part2;

        public IConnectedPart PartOne { get { return _part1; } }

        public IConnectedPart PartTwo { get { return _part2; } }

        internal RhinoWeld(WeldData weld, RhinoConnectionPoint conPoint, SimpleStorage<RhinoMaterial> materialStorage)
            : base(new WeldWrapper(weld), weld.Name)
        {
            _connectionPoint = conPoint;
            RhinoMaterial mat;
            // When the material name is not yet in storage, a by-name welding material is created
            // with the storage's country code and added, so later welds with the same name can
            // reuse it.
            if (materialStorage.TryGetValue(weld.Material, out mat) == false)
                mat = materialStorage.GetOrAdd(new RhinoMaterialByName(weld.Material, materialStorage._countryCode,
                  MaterialType.Welding));

            WeldProperty = new RhinoWeldProperty(weld, mat);

            Point3d pt1 = Convert.ToRhino(weld.Start);
            Point3d pt2 = Convert.ToRhino(weld.End);
            _line = new LineCurve(pt1, pt2);

            // ConnectedPartIds must hold at least two entries; fewer makes the List indexer throw,
            // and any extra entries are ignored.
            string part1Id = _iomObject.ConnectedPartIds[0];
            string part2Id = _iomObject.ConnectedPartIds[1];


            _part1 = _connectionPoint.FindConnectedPart(part1Id);
            _part2 = _connectionPoint.FindConnectedPart(part2Id);
        }

        public RhinoWeld(Curve curve, Plane projectPlane, RhinoWeldProperty prop, IConnectedPart part1, IConnectedPart part2, string name)
            : base(name)
        {
            // The new WeldData gets its Id, name, material and endpoints only when SetIomObject
            // runs.
            _iomObject = new WeldWrapper(new WeldData());
            WeldProperty = prop;

            _part1 = part1;
            _part2 = part2;

            // Only the endpoints are used, so a curved input becomes its straight chord.
            Point3d p0 = curve.PointAtStart;
            Point3d p1 = curve.PointAtEnd;

            // An invalid plane, such as Plane.Unset passed by Duplicate, skips the projection.
            if (projectPlane.IsValid)
            {
                p0 = projectPlane.ClosestPoint(p0);
                p1 = projectPlane.ClosestPoint(p1);
            }

            _line = new LineCurve(p0, p1);
        }

        public override string GetLayerName()
        {
            // Appends a sublayer under the base layer, using Rhino's "::" path separator.
            return base.GetLayerName() + "::WeldData";
        }

        /// <summary>
        /// XML of the Open Model object the wrapper holds.
        /// </summary>
        public override string DeserializeXML()
        {
            // Serializes the WeldData item, not the wrapper around it.
            return XmlTools.ToXmlString(IomObject.Item);
        }

        public override string DefaultPrefix()
        {
            return "Weld";
        }

        public override Color GetLayerColor()
        {
            return System.Drawing.Color.Red;
        }

        public LineCurve Line
        {
            get
            {
                if (_line == null) throw new Exception("Weld Line is not set");

                return _line;
            }
        }

        public override void BakeToRhino(RhinoDoc doc, RhinoImportOptions options)
        {
            doc.Objects.AddCurve(Line, GetObjectAttributes(doc));
        }

        internal override void SetIomObject()
        {
            // The Id goes to both the wrapper and its item, because the wrapper copied the item's
            // Id only at construction.
            _iomObject.Name = Name;
            _iomObject.Id = Id;
            _iomObject.Item.Id = Id;
            _iomObject.Thickness = WeldProperty.Thickness;
            _iomObject.Material = WeldProperty.Material.Name;
            _iomObject.WeldType = WeldProperty.WeldType;

            _iomObject.ConnectedPartIds = new List<string>() { _part1.PartOriginalModelId, _part2.PartOriginalModelId };

            // Endpoints are stored in meters whatever the Rhino document units are.
            _iomObject.Start = Convert.FromRhino(Line.PointAtStart, UnitSystem.Meters);
            _iomObject.End = Convert.FromRhino(Line.PointAtEnd, UnitSystem.Meters);
        }

        public override object Duplicate()
        {
            // Plane.Unset prevents any projection, so the copy has the same endpoints. The weld
            // property and parts are shared with the original.
            return new RhinoWeld(Line, Rhino.Geometry.Plane.Unset, WeldProperty, _part1, _part2, Name);
        }

        public class RhinoWeldProperty
        {
            public RhinoMaterial Material;
            public double Thickness;
            public WeldType WeldType;
            /// <summary>
            /// The constructor that takes a WeldType leaves this at Fillet.
            /// </summary>
            public IOMWELDTYPE Type = IOMWELDTYPE.Fillet;

            public RhinoWeldProperty(double thk, RhinoMaterial material, IOMWELDTYPE type)
            {
                Thickness = thk;
                Material = material;
                Type = type;

                // Derived from Type by member name.
                WeldType = GetIOMWeldType();
            }

            public RhinoWeldProperty(double thk, RhinoMaterial material, WeldType type)
            {
                Thickness = thk;
                Material = material;
                WeldType = type;
            }

            public RhinoWeldProperty(WeldData data, RhinoMaterial material)
            {
                Material = material;
                // Maps by member name; when no IOMWELDTYPE member matches, TryParse sets Type to
                // default, which is NotSpecified.
                Enum.TryParse(data.WeldType.ToString(), out Type);
                WeldType = data.WeldType;
                Thickness = data.Thickness;
            }

            public WeldType GetIOMWeldType()
            {
                WeldType ret = WeldType.Fillet;
                // For example, Type = Bevel parses to the WeldType member named Bevel. When no
                // member matches, TryParse overwrites ret with default(WeldType).
                Enum.TryParse(Type.ToString(), out ret);
                return ret;
            }
        }
    }
}

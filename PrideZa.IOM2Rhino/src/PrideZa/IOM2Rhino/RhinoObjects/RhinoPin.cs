/*
 * Wraps an OpenModel Pin. Every dimension and flag property reads and writes straight through to
 * the wrapped pin, while the material is kept apart as a RhinoMaterial. Name, id and the material
 * reference reach the pin only when SetIomObject runs.
 */
using SyneLin.OpenModel;
using System;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Material;
using PrideZa.IOM2Rhino.OpenModelRS;
using Rhino;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoPin : OpenModelObject<SyneLin.OpenModel.Material.Pin>
    {
        public RhinoMaterial Material { get; set; }

        public double Diameter
        {
            get => _iomObject.Diameter;
            set => _iomObject.Diameter = value;
        }

        public double HoleDiameter
        {
            get => _iomObject.HoleDiameter;
            set => _iomObject.HoleDiameter = value;
        }

        public bool HasPinCap
        {
            get => _iomObject.HasPinCap;
            set => _iomObject.HasPinCap = value;
        }

        public double PinCapDiameter
        {
            get => _iomObject.PinCapDiameter;
            set => _iomObject.PinCapDiameter = value;
        }

        public double PinCapThickness
        {
            get => _iomObject.PinCapThickness;
            set => _iomObject.PinCapThickness = value;
        }

        public double PinOverlap
        {
            get => _iomObject.PinOverlap;
            set => _iomObject.PinOverlap = value;
        }

        public bool LoadFromLibrary
        {
            get => _iomObject.LoadFromLibrary;
            set => _iomObject.LoadFromLibrary = value;
        }

        public RhinoPin(SyneLin.OpenModel.Material.Pin pin, RhinoMaterial material) : base(pin, pin.Name)
        {
            this.Material = material;
        }

        public RhinoPin(string name, RhinoMaterial material, double diameter, double holeDiameter, bool hasPinCap, double pinCapDiameter, double pinCapThickness,
            double pinOverlap, bool loadFromLibrary) : base(name)
        {
            // The pin has to exist before the property setters below run, because each setter
            // writes into _iomObject.
            _iomObject = new SyneLin.OpenModel.Material.Pin();
            this.Material = material;
            Diameter = diameter;
            HoleDiameter = holeDiameter;
            HasPinCap = hasPinCap;
            PinCapDiameter = pinCapDiameter;
            PinCapThickness = pinCapThickness;
            PinOverlap = pinOverlap;
            LoadFromLibrary = loadFromLibrary;
        }

        internal override void SetIomObject()
        {
            _iomObject.Name = Name;
            _iomObject.Id = Id;
            // Material.IomObject is read here, so Material must be set before this call. The pin
            // then holds a reference to the material's IOM object, not the RhinoMaterial.
            _iomObject.Material = new ReferenceElement(Material.IomObject);
        }

        public override void BakeToRhino(RhinoDoc doc, RhinoImportOptions options)
        {
            throw new NotImplementedException();
        }

        public override string DefaultPrefix()
        {
            return "Pin";
        }

        public override object Duplicate()
        {
            // The copy gets a new IOM pin built from the current values but keeps the same
            // RhinoMaterial instance. Id is not passed on.
            return new RhinoPin(Name, Material, Diameter, HoleDiameter, HasPinCap, PinCapDiameter,
                PinCapThickness,
                PinOverlap, LoadFromLibrary);
        }
    }
}

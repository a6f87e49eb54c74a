/*
 * Describes a grid of pins at a connection point by adding a pin and a replaceable flag to the
 * generic fastener grid. IsReplaceable is stored on the wrapped PinGrid, while the pin is held as
 * a RhinoPin field. SetIomObject writes both onto the PinGrid and then lets the base write the
 * grid data.
 */
using SyneLin.OpenModel;
using System;
using System.Collections.Generic;
using SyneLin.OpenModel.Connection;
using Rhino;
using Rhino.Geometry;
using Rhino.Collections;
using PrideZa.IOM2Rhino.Interfaces;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoPinGrid : RhinoFastenerGrid<PinGrid>
    {
        public bool IsReplaceable
        {
            get => _iomObject.IsReplaceable;
            set => _iomObject.IsReplaceable = value;
        }

        private RhinoPin _pin;

        public RhinoPin Pin
        {
            get => _pin;
            set => _pin = value;
        }

        public RhinoPinGrid( PinGrid pinGrid, RhinoPin pin, RhinoConnectionPoint connectionPoint)
            : base(pinGrid, connectionPoint)
        {
            this.Pin = pin;
            this.IsReplaceable = pinGrid.IsReplaceable;
        }

        public RhinoPinGrid(
         RhinoConnectionPoint connectionPoint, Plane basePlane, bool isReplaceable, RhinoPin pin, List<Point3d> positions,
         List<IConnectedPart> connectedParts, string name, double length)
         : base(connectionPoint, positions, basePlane, connectedParts, name, length)
        {
            Pin = pin;
            IsReplaceable = isReplaceable;
        }

        internal override void SetIomObject()
        {
            _iomObject.IsReplaceable = IsReplaceable;
            // Pin must be set, because its IomObject is needed to build the reference.
            _iomObject.Pin = new ReferenceElement(Pin.IomObject);
            
            // The pin-specific fields are written first, then the base fills in the shared grid
            // data.
            base.SetIomObject();
        }

        public override void BakeToRhino(RhinoDoc doc, RhinoImportOptions options)
        {
            throw new NotImplementedException();
        }

        public override string DefaultPrefix()
        {
            return "PinGrid";
        }

        public override object Duplicate()
        {
            // The copy passes the same connection point, pin, positions list and connected-parts
            // list instances to the second constructor.
            return new RhinoPinGrid(_connectionPoint, BasePlane, this.IsReplaceable, this.Pin, Positions, ConnectedParts, this.Name, this.Length);
        }
    }
}

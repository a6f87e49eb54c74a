/*
 * Represents a grid of anchors set into a concrete block on the Rhino side. It is built either
 * from an Open Model AnchorGrid or from a plane, positions and settings chosen in Rhino. Shear in
 * thread, anchor type, washer size, anchoring length and hook length are stored directly on the
 * Open Model object. The concrete block and bolt assembly are held as Rhino-side wrappers instead.
 * SetIomObject writes all of these back into the Open Model object, turning the bolt assembly into
 * a reference, and then hands over to the fastener-grid base.
 */
using System.Collections.Generic;

using Rhino;
using Rhino.Collections;
using Rhino.DocObjects;
using Rhino.FileIO;
using Rhino.Geometry;

using PrideZa.IOM2Rhino.OpenModelRS;
using PrideZa.IOM2Rhino.Interfaces;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel;
using PrideZa.Plugin;
namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoAnchorGrid : RhinoFastenerGrid<AnchorGrid>
    {
        /// <summary>
        /// These Rhino-side wrappers stay out of the Open Model object until SetIomObject writes
        /// the block, and a reference to the assembly, into it.
        /// </summary>
        private RhinoConcreteBlock _concreteBlock;
        private RhinoBoltAssembly _boltAssembly;
        
        public bool ShearInThread
        {
            get { return _iomObject.ShearInThread; }
            private set { _iomObject.ShearInThread = value; }
        }

        public RhinoConcreteBlock ConcreteBlock
        {
            get { return _concreteBlock; }
            private set { _concreteBlock = value; }
        }

        public AnchorType AnchorType
        {
            get { return _iomObject.AnchorType; }
            private set { _iomObject.AnchorType = value; }
        }

        public double WasherSize
        {
            get { return _iomObject.WasherSize; }
            private set { _iomObject.WasherSize = value; }
        }
        public double AnchoringLength
        {
            get { return _iomObject.AnchoringLength; }
            private set { _iomObject.AnchoringLength = value; }
        }

        public double HookLength
        {
            get { return _iomObject.HookLength; }
            private set { _iomObject.HookLength = value; }
        }

        public RhinoBoltAssembly BoltAssembly
        {
            get { return _boltAssembly; }
            set { _boltAssembly = value; }
        }

        public RhinoAnchorGrid(AnchorGrid anchorGrid, RhinoBoltAssembly boltAssembly, RhinoConnectionPoint conPoint) : base(anchorGrid, conPoint)
        {
            ShearInThread = anchorGrid.ShearInThread;
            // anchorGrid.ConcreteBlock must be non-null, since the block constructor reads its
            // dimensions. Its material is always built with the ECEN country code here.
            ConcreteBlock = new RhinoConcreteBlock(anchorGrid.ConcreteBlock, CountryCode.ECEN);
            AnchorType = anchorGrid.AnchorType;
            WasherSize = anchorGrid.WasherSize;
            AnchoringLength = anchorGrid.AnchoringLength;
            HookLength = anchorGrid.HookLength;
            BoltAssembly = boltAssembly;
        }

        /// <summary>
        /// Builds a grid from Rhino-side values. The shearType argument is stored as AnchorType,
        /// and the concrete block and bolt assembly are kept exactly as given.
        /// </summary>
        public RhinoAnchorGrid(RhinoConnectionPoint connectionPoint, Plane anchorPlane, bool shearInThread, RhinoConcreteBlock concreteBlock, AnchorType shearType, double washerSize, double anchoringLength, double hookLength, RhinoBoltAssembly boltAssembly, List<Point3d> positions, List<IConnectedPart> connectedParts, string name, double length) : base(connectionPoint, positions, anchorPlane, connectedParts, name, length)
        {
            ShearInThread = shearInThread;
            ConcreteBlock = concreteBlock;
            AnchorType = shearType;
            WasherSize = washerSize;
            AnchoringLength = anchoringLength;
            HookLength = hookLength;
            BoltAssembly = boltAssembly;
        }

        internal override void SetIomObject()
        {
            // BoltAssembly must be set before this runs. Only a reference built from its Open
            // Model object is stored, not the assembly itself.
            _iomObject.BoltAssembly = new ReferenceElement(BoltAssembly.IomObject);
            _iomObject.ShearInThread = ShearInThread;
            // Writes the grid's concrete block, or a 0.6 by 0.6 by 0.6 block when it has none.
            _iomObject.ConcreteBlock = ConcreteBlock?.IomObject ?? new ConcreteBlock()
            {
                Height = 0.600,
                Lenght = 0.600,
                Width = 0.600
            };
            _iomObject.AnchorType = AnchorType;
            _iomObject.WasherSize = WasherSize;
            _iomObject.AnchoringLength = AnchoringLength;
            _iomObject.HookLength = HookLength;
            base.SetIomObject();
        }

        public override string DefaultPrefix()
        {
            return "AnchorGrid-";
        }

        public override void BakeToRhino(RhinoDoc doc, RhinoImportOptions options)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// The duplicate shares this grid's concrete block and bolt assembly objects rather than
        /// holding copies of them.
        /// </summary>
        public override object Duplicate()
        {
            return new RhinoAnchorGrid(_connectionPoint, BasePlane, ShearInThread, ConcreteBlock, AnchorType, WasherSize, AnchoringLength, HookLength, BoltAssembly, Positions, ConnectedParts, Name, Length);
        }
    }
}

/*
 * Represents a grid of bolts on the Rhino side, built from an Open Model BoltGrid or from a plane,
 * positions and settings chosen in Rhino. Shear in thread and bolt interaction live on the Open
 * Model object. The bolt assembly is held as a Rhino-side object and supplies the hole diameter.
 * From the positions the grid derives bolt lines and cached hole volumes. Baking adds the
 * positions and bolt lines to a Rhino document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino;
using Rhino.Collections;
using Rhino.DocObjects;
using Rhino.FileIO;
using Rhino.Geometry;
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino.OpenModelRS;
using PrideZa.IOM2Rhino.Interfaces;
using SyneLin.OpenModel;
using System.Drawing;
using PrideZa.Plugin;
namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoBoltGrid : RhinoFastenerGrid<BoltGrid>
    {     
        private List<Brep> _boltHoleVolumes;

        public List<Brep> BoltHoleVolumes 
        {
            get
            {
                // Built on first read and then cached. Each position gets a circle of half the
                // assembly's hole diameter in the Open Model plane, extruded along Z by Length.
                // For example, diameter 0.022 and length 0.03 give tubes of radius 0.011 and
                // height 0.03. Later edits to positions, length or assembly do not show until
                // _boltHoleVolumes is reset.
                if (_boltHoleVolumes == null)
                {
                    Plane basePlane = Convert.ToRhino(_iomObject.Origin, _iomObject.AxisX, _iomObject.AxisY, _iomObject.AxisZ);
                    List<Circle> holes = new List<Circle>();
                    foreach (Point3d position in Positions)
                    {
                        holes.Add(new Circle(basePlane, position, _boltAssembly.HoleDiameter / 2));
                    }
                    Vector3d vector = new Vector3d(basePlane.ZAxis);
                    _boltHoleVolumes = holes.Select(x => Surface.CreateExtrusion(new ArcCurve(x), Vector3d.Multiply(_iomObject.Length, vector)).ToBrep()).ToList();
                }
                return _boltHoleVolumes;
            }
            private set
            {
                _boltHoleVolumes = value;
            }
        }

        public bool ShearInThread
        {
            get { return _iomObject.ShearInThread; }
            private set { _iomObject.ShearInThread = value; }
        }

        /// <summary>
        /// Reads and writes the BoltInteraction value of the Open Model object.
        /// </summary>
        public BoltShearType ShearType
        {
            get { return _iomObject.BoltInteraction; }
            private set { _iomObject.BoltInteraction = value; }
        }

        private RhinoBoltAssembly _boltAssembly;
        public RhinoBoltAssembly BoltAssembly
        {
            get { return _boltAssembly; }
            set { _boltAssembly = value; }
        }


        public RhinoBoltGrid(BoltGrid boltGrid, RhinoBoltAssembly boltAssembly, RhinoConnectionPoint conPoint) : base(boltGrid, conPoint)
        {
            BoltAssembly = boltAssembly;
            ShearInThread = boltGrid.ShearInThread;
            ShearType = boltGrid.BoltInteraction;
        }

        public RhinoBoltGrid(RhinoConnectionPoint connectionPoint, bool shearInThread, BoltShearType shearType, RhinoBoltAssembly boltAssembly, Plane boltPlane, List<Point3d> positions, List<IConnectedPart> connectedParts, string name, double length) : base(connectionPoint, positions, boltPlane, connectedParts, name, length)
        {
            BoltAssembly = boltAssembly;
            ShearInThread = shearInThread;
            ShearType = shearType;
        }

        /// <summary>
        /// Makes one line per position, running from the position along the Z axis of BasePlane for
        /// Length. For example, position (0,0,0), axis (0,0,1) and length 0.02 give a line to
        /// (0,0,0.02).
        /// </summary>
        public List<LineCurve> GetBoltVectors()
        {
            List<LineCurve> bolts = new List<LineCurve>();
            Vector3d vector = new Vector3d(BasePlane.ZAxis);
            foreach (Point3d position in Positions)
            {
                Point3d endPoint = position + Vector3d.Multiply(_iomObject.Length, vector);
                bolts.Add(new LineCurve(position, new Point3d(endPoint)));
            }
            return bolts;
        }

        internal override void SetIomObject()
        {
            _iomObject.ShearInThread = ShearInThread;
            _iomObject.BoltInteraction = ShearType;
            // BoltAssembly must be set. Only a reference built from its Open Model object is
            // stored.
            _iomObject.BoltAssembly = new ReferenceElement(BoltAssembly.IomObject);
            base.SetIomObject();
        }

        public override string GetLayerName()
        {
            // The :: separator makes BoltGrids a sublayer of the base layer.
            return base.GetLayerName() + "::BoltGrids";
        }

        public override Color GetLayerColor()
        {
            return Color.Purple;
        }

        public override void BakeToRhino(RhinoDoc doc, RhinoImportOptions options)
        {
            Guid[] pointsGuid = doc.Objects.AddPoints(Positions, GetObjectAttributes(doc));
            List<Guid> vectorsGuid = GetBoltVectors().ConvertAll(x => doc.Objects.AddCurve(x, GetObjectAttributes(doc)));
        }

        public override string DefaultPrefix()
        {
            return "BoltGrid";
        }

        public override object Duplicate()
        {
            // The duplicate shares this grid's bolt assembly object, and builds its own hole
            // volumes afresh on first read.
            return new RhinoBoltGrid(_connectionPoint, ShearInThread, ShearType, BoltAssembly, BasePlane, Positions, ConnectedParts, Name, Length);
        }
    }
}

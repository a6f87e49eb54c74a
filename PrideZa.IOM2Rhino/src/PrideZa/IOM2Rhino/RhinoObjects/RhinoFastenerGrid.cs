/*
 * Base class for the fastener grids of a connection. It keeps a base plane, the positions on it, a
 * length, and the plates or members the fasteners join, all backed by a FastenerGridBase subtype.
 * Imported grids take their positions and plane from Convert.ToRhino and resolve their parts
 * through the connection point; new grids take them as arguments. SetIomObject writes the plane,
 * positions, length and part references back, with points converted in meters.
 */
using SyneLin.OpenModel;
using PrideZa.IOM2Rhino.Factories;
using PrideZa.IOM2Rhino.Interfaces;
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino.OpenModelRS;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using Rhino;
using static PrideZa.IOM2Rhino.Convert;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public abstract class RhinoFastenerGrid<T> : OpenModelObject<T> where T : FastenerGridBase, new()
    {
        private List<Point3d> _positions = new List<Point3d>();
        private List<IConnectedPart> _connectedParts = new List<IConnectedPart>();
        private Plane _basePlane;

        public Plane BasePlane
        {
            get
            {
                // A default Plane is invalid, so an unset plane is read from the IOM object on
                // first access; this read also replaces the position list with the converted one.
                if (_basePlane.IsValid == false)
                {
                    _positions = Convert.ToRhino(_iomObject, out _basePlane);
                }
                return _basePlane;
            }
            private set
            {
                _basePlane = value;
            }
        }

        public List<Point3d> Positions
        {
            get
            {
                if (_positions == null)
                {
                    _positions = Convert.ToRhino(_iomObject, out _basePlane);
                }
                return _positions;
            }
            private set { _positions = value; }
        }

        public List<IConnectedPart> ConnectedParts { get => _connectedParts; private set => _connectedParts = value; }

        /// <summary>
        /// Length is stored only in the wrapped object, so it can be set only once _iomObject
        /// exists.
        /// </summary>
        public double Length { get => _iomObject.Length; private set => _iomObject.Length = value; }

        protected RhinoFastenerGrid(RhinoConnectionPoint connectionPoint, List<Point3d> positions, Plane basePlane, List<IConnectedPart> connectedParts, string name, double length) : base(name, 0)
        {
            _connectionPoint = connectionPoint;
            // BasePlane is assigned before _iomObject exists; the private setter stores the plane
            // without any conversion.
            BasePlane = basePlane;
            // new T() must come before Length is set, because the Length setter writes into this
            // object.
            _iomObject = new T();
            Positions = positions;
            ConnectedParts = connectedParts;
            Length = length;
        }

        protected RhinoFastenerGrid(T grid, RhinoConnectionPoint connectionPoint) : base(grid, grid.Name)
        {
            _connectionPoint = connectionPoint;
            _positions = Convert.ToRhino(grid, out _basePlane);
            ConnectedParts = GetConnectedParts(grid, connectionPoint);
        }

        /// <summary>
        /// Only the type name "PlateData" resolves to a plate; every other reference is looked up
        /// as a connected member by its BeamData id. The result keeps the order of
        /// grid.ConnectedParts.
        /// </summary>
        protected static List<IConnectedPart> GetConnectedParts(FastenerGridBase grid, RhinoConnectionPoint connectionPoint)
        {
            var connectedParts = new List<IConnectedPart>();
            foreach (var part in grid.ConnectedParts)
            {
                if (part.TypeName == "PlateData")
                {
                    connectedParts.Add(connectionPoint.GetPlate(part.Id));
                }
                else
                {
                    connectedParts.Add(connectionPoint.GetConnectedMemberByBeamDataId(part.Id));
                }
            }
            return connectedParts;
        }

        internal override void SetIomObject()
        {
            _iomObject.Id = Id;
            _iomObject.Name = Name;

            // Points are converted in meters, while the three axes are directions and use the
            // unitless overload.
            _iomObject.Origin = Convert.FromRhino(BasePlane.Origin, UnitSystem.Meters);
            _iomObject.AxisX = Convert.FromRhino(BasePlane.XAxis);
            _iomObject.AxisY = Convert.FromRhino(BasePlane.YAxis);
            _iomObject.AxisZ = Convert.FromRhino(BasePlane.ZAxis);

            _iomObject.Length = Length;
            _iomObject.Positions = Positions.ConvertAll(x => Convert.FromRhino(x, UnitSystem.Meters));


            var connectedParts = new List<ReferenceElement>();

            foreach (var part in ConnectedParts)
            {
                connectedParts.Add(new ReferenceElement
                {
                    TypeName = part.GetIOMType().Name,
                    Id = part.ElementId()
                });


            }

            // The reference list is rebuilt from ConnectedParts on every call and replaces the
            // previous one.
            _iomObject.ConnectedParts = connectedParts;
        }
    }
}

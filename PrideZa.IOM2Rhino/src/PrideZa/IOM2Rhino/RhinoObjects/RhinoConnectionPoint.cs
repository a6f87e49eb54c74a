/*
 * Wraps an OpenModel ConnectionPoint together with the Rhino-side objects of one steel connection:
 * connected members, plates, bolt grids, welds, cuts, anchor grids and pin grids, each in its own
 * SimpleStorage owned by this instance. On import, the internal constructor fills those storages
 * from the model's ConnectionData entry for this point's id. For scripting, the constructors and
 * Add methods fill them by hand. The IomConnectionData getter rebuilds a ConnectionData from the
 * storages through SetConnectionData whenever the cache is stale, and AddToOpenModel and
 * DeserializeXML both read it. After import, RemapCutandConnectedPartElementReferences swaps cut
 * and grid part references for the instances held in this point's storages, matched by original
 * model id.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Model;
using PrideZa.IOM2Rhino.Factories;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.OpenModelRS;
using Rhino;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using Line = Rhino.Geometry.Line;
using Point3d = Rhino.Geometry.Point3d;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoConnectionPoint : OpenModelObject<ConnectionPoint> //Rhino Location Object marks the Data Origin: node to which the connection data applies, for data import or connection point object at the scene at custom location for data export.
    {
        /// <summary>
        /// Cached result of SetConnectionData. It is null until the first read of IomConnectionData
        /// builds it.
        /// </summary>
        ConnectionData _iomConnectionData = null;
        internal RhinoPoint OriginPoint { get; set; }
        /// <summary>
        /// Staleness flag for the cache above. SetBearingMember, AddWelds, AddBoltGrids,
        /// AddPinGrids, AddAnchorGrids, AddPlates and AddCuts clear it. It becomes true only at the
        /// end of SetConnectionData.
        /// </summary>
        private bool _isConnectionDataSet = false;
        /// <summary>
        /// Read-only alias of OriginPoint.
        /// </summary>
        public RhinoPoint ReferencePoint
        { get { return OriginPoint; } }
        private RhinoConnectedMember _bearingMember;


        /// <summary>
        /// Keyed by string. On import the key is the member's name, or "TypeName-Id" when the name
        /// is empty.
        /// </summary>
        internal readonly SimpleStorage<RhinoConnectedMember> _connectedMembers;  // Connected Members

        internal readonly SimpleStorage<RhinoPlate> _plateStorage;  // Connection Data Collections

        internal readonly SimpleStorage<RhinoBoltGrid> _boltGridStorage;
        internal readonly SimpleStorage<RhinoWeld> _weldStorage;
        internal readonly SimpleStorage<RhinoCut> _cutStorage;

        internal readonly SimpleStorage<RhinoAnchorGrid> _anchorGridStorage;
        internal readonly SimpleStorage<RhinoPinGrid> _pinGridStorage;
        public ConnectionData IomConnectionData
        {
            get
            {
                // A stale or missing cache triggers a full rebuild into a new ConnectionData
                // object. A caller that kept an earlier instance does not see items added later.
                if (_iomConnectionData == null || !_isConnectionDataSet)
                {
                    SetConnectionData();
                }
                return _iomConnectionData;
            }

        }

        #region Constructors

        public override string DefaultPrefix()
        {
            return "ConnectionPoint";
        }

        /// <summary>
        /// Holds the origin point's name on import and is carried over by the copy constructor. It
        /// stays empty for the scripting constructors.
        /// </summary>
        private string _referenceNode = "";

        public Point3d Location
        {
            get
            {
                // Without an origin point, for example after the name-only constructor, the
                // location falls back to the world origin.
                if (OriginPoint != null)
                {
                    return OriginPoint.Location;
                }
                else
                {
                    return new Point3d(0, 0, 0);
                }
            }
        }

        public override string GetLayerName()
        {
            // Nests the layer under the model's layer using Rhino's "::" separator: a model layer
            // "Model" gives "Model::Connections". _model must already be assigned.
            return _model.GetLayerName() + "::Connections";
        }

        /// <summary>
        /// Scripting constructor: it starts from an empty ConnectionPoint, empty storages, no
        /// origin point and id 0 passed to the base.
        /// </summary>
        public RhinoConnectionPoint(string name)
            : base(name, 0)
        {
            _iomObject = new ConnectionPoint();
            _connectedMembers = new SimpleStorage<RhinoConnectedMember>(this);
            _plateStorage = new SimpleStorage<RhinoPlate>(this);
            _boltGridStorage = new SimpleStorage<RhinoBoltGrid>(this);
            _weldStorage = new SimpleStorage<RhinoWeld>(this);
            _cutStorage = new SimpleStorage<RhinoCut>(this);
            _anchorGridStorage = new SimpleStorage<RhinoAnchorGrid>(this);
            _pinGridStorage = new SimpleStorage<RhinoPinGrid>(this);

        }

        /// <summary>
        /// Import constructor. point.Name is read, so point must not be null. The storages are
        /// created before the two Process calls because both of them fill the storages.
        /// </summary>
        internal RhinoConnectionPoint(ConnectionPoint iomConnectionPoint, RhinoPoint point, MemberStorage memberStorage, SimpleStorage<RhinoMaterial> materialSteelStorage, SimpleStorage<RhinoMaterial> materialWeldingStorage, SimpleStorage<RhinoBoltAssembly> boltAssemblyStorage, PinStorage pinStorage, OpenModel model, string name)
            : base(iomConnectionPoint, name)
        {
            OriginPoint = point;
            _referenceNode = point.Name;
            _connectedMembers = new SimpleStorage<RhinoConnectedMember>(this);
            _plateStorage = new SimpleStorage<RhinoPlate>(this);
            _boltGridStorage = new SimpleStorage<RhinoBoltGrid>(this);
            _weldStorage = new SimpleStorage<RhinoWeld>(this);
            _cutStorage = new SimpleStorage<RhinoCut>(this);
            _anchorGridStorage = new SimpleStorage<RhinoAnchorGrid>(this);
            _pinGridStorage = new SimpleStorage<RhinoPinGrid>(this);
            ProcessConnectedMembers(memberStorage, materialSteelStorage, model);
            ProcessConnectionData(materialSteelStorage, materialWeldingStorage, boltAssemblyStorage, pinStorage, model);
        }

        /// <summary>
        /// The copy gets a fresh ConnectionPoint, copies of each storage owned by the new instance
        /// and copies of the connected members. OriginPoint is shared with the source, not copied.
        /// </summary>
        public RhinoConnectionPoint(RhinoConnectionPoint connectionPoint)
            : base(connectionPoint.Name, connectionPoint.Id)
        {
            OriginPoint = connectionPoint.OriginPoint;
            _iomObject = new ConnectionPoint();  // this is current header in structure manager
            _referenceNode = connectionPoint._referenceNode;
            // Only the connected members are explicitly replaced, under the same key, by their own
            // Copy(). The other storages are built from the source storages with no per-item copy
            // step here.
            _connectedMembers = new SimpleStorage<RhinoConnectedMember>(this, connectionPoint._connectedMembers);
            foreach (var connectedMember in connectionPoint._connectedMembers)
                _connectedMembers[connectedMember.Key] = connectedMember.Value.Copy();
            _plateStorage = new SimpleStorage<RhinoPlate>(this, connectionPoint._plateStorage);
            _boltGridStorage = new SimpleStorage<RhinoBoltGrid>(this, connectionPoint._boltGridStorage);
            _weldStorage = new SimpleStorage<RhinoWeld>(this, connectionPoint._weldStorage);
            _cutStorage = new SimpleStorage<RhinoCut>(this, connectionPoint._cutStorage);
            _anchorGridStorage = new SimpleStorage<RhinoAnchorGrid>(this, connectionPoint._anchorGridStorage);
            _pinGridStorage = new SimpleStorage<RhinoPinGrid>(this, connectionPoint._pinGridStorage);
        }


        public RhinoConnectionPoint(RhinoPoint originPt, List<RhinoMember> members, string name)
   : this(name)
        {
            OriginPoint = originPt;
            foreach (var mem in members)
            {
                _connectedMembers.Add(new RhinoConnectedMember(mem, false)); //New RhinoConnectedMember does not contain BeamData, this means its is not connected
            }
        }

        #endregion Constructors

        #region Connection Definition Scripting Methods

        public void SetBearingMember(RhinoConnectedMember connectedMember)
        {
            // Clearing every IsBearing flag first leaves at most one bearing member. The given
            // member must already be in this connection, matched by OriginalModelId, because the
            // lookup result is dereferenced directly.
            resetBearing();
            _connectedMembers.GetByOriginalModelId(connectedMember.OriginalModelId).IsBearing = true;
            _isConnectionDataSet = false;
        }

        private void resetBearing()
        {
            foreach (RhinoConnectedMember x in _connectedMembers.Values)
            {
                x.IsBearing = false;
            }
        } 

        public void AddWelds(List<RhinoWeld> weldData, bool append)
        {
            // Each weld goes through GetOrAdd. Afterwards the cache is marked stale, so the next
            // IomConnectionData read includes the new items.
            foreach (RhinoWeld x in weldData)
            {
                _weldStorage.GetOrAdd(x);
            }
            _isConnectionDataSet = false;
        }

        public void AddBoltGrids(List<RhinoBoltGrid> bolts, bool append)
        {
            // Same pattern as AddWelds, applied to bolt grids.
            foreach (RhinoBoltGrid x in bolts)
            {
                _boltGridStorage.GetOrAdd(x);
            }
            _isConnectionDataSet = false;
        }

        public void AddPinGrids(List<RhinoPinGrid> pins, bool append)
        {
            // Same pattern as AddWelds, applied to pin grids.
            foreach (RhinoPinGrid x in pins)
            {
                _pinGridStorage.GetOrAdd(x);
            }
            _isConnectionDataSet = false;
        }

        public void AddAnchorGrids(List<RhinoAnchorGrid> anchors, bool append)
        {
            // Same pattern as AddWelds, applied to anchor grids.
            foreach (RhinoAnchorGrid x in anchors)
            {
                _anchorGridStorage.GetOrAdd(x);
            }
            _isConnectionDataSet = false;
        }

        public void AddPlates(List<RhinoPlate> plateData, bool append)
        {
            // Same pattern as AddWelds, applied to plates.
            foreach (RhinoPlate x in plateData)
            {
                _plateStorage.GetOrAdd(x);
            }
            _isConnectionDataSet = false;
        }

        public void AddCuts(List<RhinoCut> cuts, bool append)
        {
            // Same pattern as AddWelds, applied to cuts.
            foreach (RhinoCut x in cuts)
            {
                _cutStorage.GetOrAdd(x);
            }
            _isConnectionDataSet = false;
        }

        public void AddPlaneCuts(List<RhinoCutByPlane> cuts)
        {
            // Each cut attaches to the connected member with the matching OriginalModelId. The
            // cache is not marked stale here. If a later cut's member is missing, the exception
            // fires after the earlier cuts in the list were already added.
            foreach (RhinoCutByPlane planeCut in cuts)
            {
                RhinoConnectedMember part = _connectedMembers.GetByOriginalModelId(planeCut.ConnectedMember.OriginalModelId);

                if (part != null)
                {
                    // A cut is skipped when the member already has a plane that ArePlanesEqual
                    // treats as equal within 0.001.
                    bool CanAddPlaneCut = true;
                    foreach (Plane existingPlane in part.CutPlanes)
                    {
                        if (ArePlanesEqual(planeCut.Plane, existingPlane, 0.001))
                        {
                            CanAddPlaneCut = false;
                            break;
                        }
                    }


                    if (CanAddPlaneCut)
                    {
                        part.AddPlaneCut(planeCut);
                    }
                }
                else
                {
                    throw new Exception("Error Adding Plane Cut to Connected Member. Could not be find Connected Member in Connection");
                }

            }
        }

        /// <summary>
        /// Rhino's Vector3d.IsParallelTo returns 1 for parallel, -1 for antiparallel and 0
        /// otherwise, and its tolerance is an angle in radians. The same number therefore serves as
        /// both a distance and an angle. Example: origins (0,0,0) and (0,0,0.0005) with normals +Z
        /// and -Z give a distance of 0.0005 and a result of -1, so the planes count as equal.
        /// </summary>
        public static bool ArePlanesEqual(Plane plane1, Plane plane2, double tolerance)
        {
            if (plane1.Origin.DistanceTo(plane2.Origin) > tolerance)
                return false;

            var normalDot = plane1.Normal.IsParallelTo(plane2.Normal, tolerance);
            if (normalDot == 0)
                return false;

            return true;
        }

        public void AddConnectedMember(RhinoMember member) //This Rhino Member is not used to remap anything. So no reason why to store it
        {
            // Wraps the member with false, as the list constructor does. It does not mark the
            // cached connection data stale.
            _connectedMembers.GetOrAdd(new RhinoConnectedMember(member, false));
        }

        public void AddAddedMembers(List<PrideZa.IOM2Rhino.Interfaces.IAddedMember> addedMembers, bool append)
        {
            foreach (PrideZa.IOM2Rhino.Interfaces.IAddedMember addedMember in addedMembers)
            {
                // Only stiffening and negative-volume members are stored, in the connected-member
                // storage. Any other IAddedMember type is ignored without error.
                if (addedMember is RhinoStiffeningMember stiffMember)
                    _connectedMembers.GetOrAdd(stiffMember);
                else if (addedMember is RhinoNegativeVolumeMember negativeMember)
                    _connectedMembers.GetOrAdd(negativeMember);
            }
        }

        private PrideZa.IOM2Rhino.Interfaces.ICuttingObject mapCuttingObject(ICuttingObject objectToSearch)
        {
            // Plates are searched before connected members. If a plate and a member share an
            // OriginalModelId, the plate is returned. When neither matches, it throws.
            var plateSearchResult = _plateStorage.GetByOriginalModelId(objectToSearch.OriginalModelId);
            if (plateSearchResult is not null)
                return plateSearchResult;
            else
            {
                var memberSearchResult = _connectedMembers.GetByOriginalModelId(objectToSearch.OriginalModelId);
                if (memberSearchResult is not null) return memberSearchResult ;
                else throw new Exception("Could not find Cutting object in Model, Ensure that the Object is Added to the Model");
            }
        }

        internal Interfaces.IConnectedPart FindConnectedPart(string originalModelId)
        {
            // Uses the same plate-first lookup order as mapCuttingObject, but with its own error
            // text.
            var plateSearchResult = _plateStorage.GetByOriginalModelId(originalModelId);
            if (plateSearchResult is not null)
                return plateSearchResult;
            else
            {
                var memberSearchResult = _connectedMembers.GetByOriginalModelId(originalModelId);
                if (memberSearchResult is not null) return memberSearchResult;
                else throw new Exception("Could not find connected part for weld on Import");
            }
        }

        internal void RemapCutandConnectedPartElementReferences()
        {
            // Each reference is replaced in place by the storage instance that has the same id. A
            // missing id throws partway through, leaving earlier references already remapped.
            // Welds are not touched here.
            if (_model is null) throw new Exception("Connection Point is not Assigned to IOM Model");
            foreach (RhinoCut CPCut in _cutStorage.Values)
            { 
                CPCut.ModifedObject = mapCuttingObject(CPCut.ModifedObject);
                CPCut.CuttingObject = mapCuttingObject(CPCut.CuttingObject);
            }

            foreach (var PinGrid in _pinGridStorage.Values)
            {
                for (int i = 0; i < PinGrid.ConnectedParts.Count; i++)
                {
                    // The existing entry's PartOriginalModelId is the lookup key, and the entry is
                    // overwritten with the part found in this point's storages.
                    string PartOriginalModelID = PinGrid.ConnectedParts[i].PartOriginalModelId;
                    PinGrid.ConnectedParts[i] = FindConnectedPart(PartOriginalModelID);
                }
            }

            foreach (var BoltGrid in _boltGridStorage.Values)
            {
                for (int i = 0; i < BoltGrid.ConnectedParts.Count; i++)
                {
                    string PartOriginalModelID = BoltGrid.ConnectedParts[i].PartOriginalModelId;
                    BoltGrid.ConnectedParts[i] = FindConnectedPart(PartOriginalModelID);
                }
            }


            foreach (var AnchorGrid in _anchorGridStorage.Values)
            {
                for (int i = 0; i < AnchorGrid.ConnectedParts.Count; i++)
                {
                    string PartOriginalModelID = AnchorGrid.ConnectedParts[i].PartOriginalModelId;
                    AnchorGrid.ConnectedParts[i] = FindConnectedPart(PartOriginalModelID);
                }
            }
        }

        private void ProcessConnectedMembers(MemberStorage memberStorage, SimpleStorage<RhinoMaterial> materialStorage, OpenModel model)
        {
            int conPointId = _iomObject.Id;
            // When connection data exists, the i-th ConnectedMember pairs with Beams[i] by
            // position, so both lists must be at least equally long and in the same order.
            if (model.DoesConnectionDataExist(conPointId))
            {
                // If several connections reference this point id, First takes the earliest one.
                SyneLin.OpenModel.Connection.ConnectionData conData = model.Connections.Where(x => x.ConnectionPoint.Id == conPointId).Select(x => x).First();
                for (int i = 0; i < _iomObject.ConnectedMembers.Count; i++)
                {
                    var iomConMem = _iomObject.ConnectedMembers[i];
                    var beamData = conData.Beams[i];
                    RhinoConnectedMember rMem;
                    // IsAdded selects an added-member subtype. Within that, IsNegativeObject
                    // chooses a negative-volume member over a stiffening member.
                    if (beamData.IsAdded)
                    {
                        if (beamData.IsNegativeObject)
                            rMem = new RhinoNegativeVolumeMember(iomConMem, beamData, memberStorage, materialStorage);
                        else
                            rMem = new RhinoStiffeningMember(iomConMem, beamData, memberStorage, materialStorage);
                    }
                    else
                    {
                        rMem = new RhinoConnectedMember(iomConMem, beamData, memberStorage, materialStorage);
                    }
                    // The referenced element must be a Member1D, because its Name and Id are read.
                    // Example key: an unnamed Member1D with Id 7 gives "Member1D-7".
                    var member = iomConMem.MemberId.Element as Member1D;
                    _connectedMembers.Add(String.IsNullOrEmpty(member.Name) ? $"{member.GetType().Name}-{member.Id}" : member.Name , rMem);
                }
            }
            else //No Connection.Data
            {
                foreach (var iomConMem in _iomObject.ConnectedMembers)
                {
                    // Without connection data the member name is used as the key, with the same
                    // fallback for an empty name.
                    var member = iomConMem.MemberId.Element as Member1D;
                    // Without connection data each member is wrapped with null BeamData.
                    _connectedMembers.Add(String.IsNullOrEmpty(member.Name) ? $"{member.GetType().Name}-{member.Id}" : member.Name, (new RhinoConnectedMember(iomConMem, null, memberStorage, materialStorage)));
                }
            }
        }

        private void ProcessConnectionData(SimpleStorage<RhinoMaterial> materialSteelStorage, SimpleStorage<RhinoMaterial> materialWeldingStorage, SimpleStorage<RhinoBoltAssembly> boltAssemblyStorage, PinStorage pinStorage, OpenModel model)
        {
            int conPointId = _iomObject.Id;

            // Without connection data for this id, every connection-data storage stays empty.
            if (model.DoesConnectionDataExist(conPointId))
            {
                SyneLin.OpenModel.Connection.ConnectionData conData = model.Connections.Where(x => x.ConnectionPoint.Id == conPointId).Select(x => x).First();

                foreach (var plateData in conData.Plates)
                {
                    _plateStorage.GetOrAdd(new RhinoPlate(plateData, materialSteelStorage));
                }

                foreach (var boltGrid in conData.BoltGrids)
                {
                    // Bolt and anchor grids resolve their assembly from boltAssemblyStorage by the
                    // id the grid references. Pin grids resolve theirs from pinStorage.
                    var boltAssembly = boltAssemblyStorage.GetById(boltGrid.BoltAssembly.Id);
                    _boltGridStorage.GetOrAdd(new RhinoBoltGrid(boltGrid, boltAssembly, this));
                }

                foreach (var anchorGrid in conData.AnchorGrids)
                {
                    var boltAssembly = boltAssemblyStorage.GetById(anchorGrid.BoltAssembly.Id);
                    _anchorGridStorage.GetOrAdd(new RhinoAnchorGrid(anchorGrid, boltAssembly, this));
                }

                foreach (var pinGrid in conData.PinGrids)
                {
                    var Pin = pinStorage.GetById(pinGrid.Pin.Id);
                    _pinGridStorage.GetOrAdd(new RhinoPinGrid(pinGrid, Pin, this));
                }

                foreach (var weldData in conData.Welds)
                {
                    _weldStorage.GetOrAdd(new RhinoWeld(weldData, this, materialWeldingStorage));
                }

                // Grids, welds and cuts receive this point, while plates receive only the steel
                // material storage.
                foreach (var cutData in conData.CutBeamByBeams)
                {
                    _cutStorage.GetOrAdd(new RhinoCut(cutData, this));
                }
            }
        }

        internal RhinoMember GetRelatingMember(string connectedMemberId)
        {
            // Two-step lookup: the storage key finds the connected member, then that member's Name
            // finds the RhinoMember in the model. The key must exist in the storage.
            return _model.GetMember(_connectedMembers[connectedMemberId].Member.Name);
        }

        #endregion Connection Definition Scripting Methods

        #region Interface Implementation

        public override void BakeToRhino(RhinoDoc rhinoDoc, RhinoImportOptions options)
        {
            // Only plates, bolt grids and welds are baked, each gated by its own import option.
            // Cuts, anchors, pins and members are not baked here.
            if (options.ImportPlateVolumes)
            {
                foreach (RhinoPlate rhinoPlate in _plateStorage.Values)
                {
                    rhinoPlate.BakeToRhino(rhinoDoc, options);
                }
            }

            if (options.ImportBoltHoleOpeningGeometry)
            {
                foreach (RhinoBoltGrid boltGrid in _boltGridStorage.Values)
                {
                    boltGrid.BakeToRhino(rhinoDoc, options);
                }
            }

            if (options.ImportWelds)
            {
                foreach (RhinoWeld weld in _weldStorage.Values)
                {
                    weld.BakeToRhino(rhinoDoc, options);
                }
            }
        }

        #endregion Interface Implementation

        #region ConnectionPoint Methods
        public RhinoPlate GetPlate(string Id)
        {
            // Looks up by storage key. The overload below looks up by numeric id.
            return _plateStorage[Id];
        }

        public RhinoPlate GetPlate(int id)
        {
            return _plateStorage.GetById(id);
        }

        public List<RhinoPlate> GetPlates()
        {
            return _plateStorage.Values.ToList();
        }

        public List<RhinoCut> GetCuts()
        {
            return _cutStorage.Values.ToList();
        }

        public RhinoConnectedMember GetConnectedMember(int id)
        {
            return _connectedMembers.GetById(id);
        }

        public RhinoConnectedMember GetConnectedMemberByBeamDataId(int id)
        {
            // Returns the first member whose BeamData id matches, or null when none does.
            return _connectedMembers.Values.Where(x => x.BeamData.Id == id).Select(x => x).FirstOrDefault();
        }

        public List<RhinoConnectedMember> GetConnectedMembers()
        {
            return _connectedMembers.Values.ToList();
        }

        public List<RhinoBoltGrid> GetBoltsGrids()
        {
            return _boltGridStorage.Values.ToList();
        }

        public List<RhinoWeld> GetWelds()
        {
            return _weldStorage.Values.ToList();
        }

        /// <summary>
        /// ConnectionData to OpenModel including all connected members
        /// </summary>
        public SyneLin.OpenModel.OpenModel CreateConnectionPointOpenModel()
        {
            // Requires the point to be assigned to a model, then delegates extraction by this
            // point's id.
            if (_model is null) throw new Exception("Connection Point is not Assigned to a Model.");
            return _model.ExtractConnectionPointModel(this.Id);
        }

        public override string DeserializeXML()
        {
            // Reading IomConnectionData may rebuild the cache before serialization. The two XML
            // strings are joined with CRLF.
            string connectionStr = XmlTools.ToXmlString(IomObject);
            string conDataStr = XmlTools.ToXmlString(IomConnectionData);

            string stringToData = String.Join("\r\n", connectionStr, conDataStr);
            return stringToData;
        }

        public override void AddToOpenModel(SyneLin.OpenModel.OpenModel model)
        {
            // The base call adds the point first, and then the connection data is appended. Each
            // call appends another ConnectionData entry to model.Connections.
            base.AddToOpenModel(model);
            this.AddConnectionDataToOpenModel(model);
        }

        #endregion ConnectionPoint Methods

        #region Protected Methods

        internal override void SetIomObject()
        {
            _iomObject.Id = this.Id;
            _iomObject.Name = this.Name;
            // The list is rebuilt from scratch each time, so it reflects the current storage
            // contents.
            _iomObject.ConnectedMembers = new List<ConnectedMember>();
            foreach (RhinoConnectedMember x in _connectedMembers.Values)
            {
                _iomObject.ConnectedMembers.Add(x.IomObject);
            }
            // This dereferences OriginPoint, so a point built without an origin fails here.
            _iomObject.Node = new SyneLin.OpenModel.ReferenceElement(this.OriginPoint.IomObject);
            // A default project file name is applied only when none is set: a point named "CP1"
            // gets "CP1.ideaCon".
            if (String.IsNullOrEmpty(_iomObject.ProjectFileName))
                _iomObject.ProjectFileName = Name + ".ideaCon";
            _IOMObjectSet = true;
        }

        private void SetConnectionData()
        {
            // Each list is created on its first item, so an empty storage leaves that list as the
            // ConnectionData constructor left it.
            ConnectionData conData = new ConnectionData();
            conData.ConnectionPoint = new SyneLin.OpenModel.ReferenceElement(this.IomObject);
            // This iterates the same storage as SetIomObject, keeping Beams aligned by position
            // with ConnectedMembers, the pairing ProcessConnectedMembers reads back by index.
            foreach (KeyValuePair<string, RhinoConnectedMember> kvp in _connectedMembers)
            {
                if (conData.Beams is null)
                {
                    conData.Beams = new List<BeamData>();
                }
                // Every connected member needs BeamData here. Members added through the scripting
                // constructors were created with false and, on import, without connection data
                // with null.
                conData.Beams.Add(kvp.Value.BeamData.IomObject);
            }

            foreach (KeyValuePair<string, RhinoPlate> kvp in _plateStorage)
            {
                if (conData.Plates is null)
                {
                    conData.Plates = new List<PlateData>();
                }
                conData.Plates.Add(kvp.Value.IomObject);
            }

            foreach (KeyValuePair<string, RhinoBoltGrid> kvp in _boltGridStorage)
            {
                if (conData.BoltGrids is null)
                {
                    conData.BoltGrids = new List<BoltGrid>();
                }
                conData.BoltGrids.Add(kvp.Value.IomObject);
            }

            foreach (KeyValuePair<string, RhinoPinGrid> kvp in _pinGridStorage)
            {
                if (conData.PinGrids is null)
                {
                    conData.PinGrids = new List<PinGrid>();
                }
                conData.PinGrids.Add(kvp.Value.IomObject);
            }

            foreach (KeyValuePair<string, RhinoAnchorGrid> kvp in _anchorGridStorage)
            {
                if (conData.AnchorGrids is null)
                {
                    conData.AnchorGrids = new List<AnchorGrid>();
                }
                conData.AnchorGrids.Add(kvp.Value.IomObject);
            }

            foreach (KeyValuePair<string, RhinoWeld> kvp in _weldStorage)
            {
                if (conData.Welds is null)
                {
                    conData.Welds = new List<SyneLin.OpenModel.Connection.WeldData>();
                }
                // Welds and cuts contribute the Item of their IomObject, unlike the other
                // categories.
                conData.Welds.Add(kvp.Value.IomObject.Item);
            }



            foreach (KeyValuePair<string, RhinoCut> kvp in _cutStorage)
            {
                if (conData.CutBeamByBeams is null)
                {
                    conData.CutBeamByBeams = new List<CutBeamByBeamData>();
                }
                conData.CutBeamByBeams.Add(kvp.Value.IomObject.Item);
            }

            _iomConnectionData = conData;
            // The flag is set only after the whole object is built, so an exception above leaves
            // the cache stale.
            _isConnectionDataSet = true;

        }

        internal void AddConnectionDataToOpenModel(SyneLin.OpenModel.OpenModel model)
        {
            // Reading the property rebuilds the data if it is stale.
            model.Connections.Add(this.IomConnectionData);
        }
        #endregion Protected Methods

        public override Object Duplicate()
        {
            // Uses the copy constructor, so the duplicate shares OriginPoint with this instance.
            return new RhinoConnectionPoint(this);
        }
    }
}

using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Model;
using PrideZa.IOM2Rhino.Factories;
using ISection = SyneLin.OpenModel.Material.ISection;
using Rhino;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace PrideZa.IOM2Rhino {
    public class RhinoConnectionPoint : OpenModelObject<ConnectionPoint> {
        private ConnectionData _iomConnectionData;
        private bool _isConnectionDataSet = false;
        private RhinoConnectedMember _bearingMember;
        internal readonly SimpleStorage<RhinoConnectedMember> _connectedMembers;
        internal readonly SimpleStorage<RhinoPlate> _plateStorage;
        internal readonly SimpleStorage<RhinoBoltGrid> _boltGridStorage;
        internal readonly SimpleStorage<RhinoWeld> _weldStorage;
        internal readonly SimpleStorage<RhinoCut> _cutStorage;
        internal RhinoPoint OriginPoint { get; set; }


        public RhinoPoint ReferencePoint => OriginPoint;

        public SyneLin.OpenModel.Connection.ConnectionData IomConnectionData {
            get {
                if ((_iomConnectionData == null) || (!_isConnectionDataSet)) {
                    SetConnectionData();
                }
                return _iomConnectionData;
            }
        }

        public override string DefaultPrefix() {
            return "ConnectionPoint";
        }

        public Point3d Location {
            //If the Origin point is set we will use that, otherwise the location is hard coded as 0,0,0
            get {
                if (OriginPoint != null) {
                    return OriginPoint.Location;
                } else {
                    return new Point3d(0, 0, 0);
                }
            }
        }

        public override string GetLayerName() {
            return _model.GetLayerName() + "::Connections";
        }

        private string _referenceNode = "";

        #region Constructors
        public RhinoConnectionPoint(string name) : base(name, 0) {
            _iomObject = new ConnectionPoint();

            _connectedMembers = new SimpleStorage<RhinoConnectedMember>(this);
            _plateStorage = new SimpleStorage<RhinoPlate>(this);
            _boltGridStorage = new SimpleStorage<RhinoBoltGrid>(this);
            _weldStorage = new SimpleStorage<RhinoWeld>(this);
            _cutStorage = new SimpleStorage<RhinoCut>(this);
        }
        internal RhinoConnectionPoint(ConnectionPoint iomConnectionPoint, RhinoPoint point, MemberStorage memberStorage, SimpleStorage<RhinoMaterial> materialStorage, OpenModel model, string name)
                                      : base(iomConnectionPoint, name) {
            OriginPoint = point;
            _referenceNode = point.Name;
            _connectedMembers = new SimpleStorage<RhinoConnectedMember>(this);
            _plateStorage = new SimpleStorage<RhinoPlate>(this);
            _boltGridStorage = new SimpleStorage<RhinoBoltGrid>(this);
            _weldStorage = new SimpleStorage<RhinoWeld>(this);
            _cutStorage = new SimpleStorage<RhinoCut>(this);

            processConnectedMembers(memberStorage, materialStorage, model);
            processConnectionData(materialStorage, model);
        }

        public RhinoConnectionPoint(RhinoConnectionPoint connectionPoint) : base(connectionPoint.Name, connectionPoint.Id) {

            OriginPoint = connectionPoint.OriginPoint;
            _iomObject = new ConnectionPoint();
            _referenceNode = connectionPoint._referenceNode;
            _connectedMembers = new SimpleStorage<RhinoConnectedMember>(this, connectionPoint._connectedMembers);
            _plateStorage = new SimpleStorage<RhinoPlate>(this, connectionPoint._plateStorage);
            _boltGridStorage = new SimpleStorage<RhinoBoltGrid>(this, connectionPoint._boltGridStorage);
            _weldStorage = new SimpleStorage<RhinoWeld>(this, connectionPoint._weldStorage);
            _cutStorage = new SimpleStorage<RhinoCut>(this, connectionPoint._cutStorage);
        }

        public RhinoConnectionPoint(RhinoPoint originPt, List<RhinoMember> members, string name) : this(name) {
            OriginPoint = originPt;
            foreach (var member in members) {
                _connectedMembers.Add(new RhinoConnectedMember(member, false));
            }
        }

        #endregion


        /// <summary>
        /// Sets the Bearing Member of the Connection
        /// </summary>
        /// <param name="connectedMember">ConnectedMember that will be set as the bearing member. ConnectedMember must be part of the Connection Point, otherwise there will be unexpected behaviours.</param>
        /// <exception cref="System.Exception">Throws an Exception if the connectedMember is not part of the Connection Point</exception>
        public void SetBearingMember(RhinoConnectedMember connectedMember) {
            resetBearing();
            _connectedMembers.GetByOriginalModelId(connectedMember.OriginalModelId).IsBearing = true;
            _isConnectionDataSet = false;
        }

        /// <summary>
        /// Resets the Bearing Member Property for all Connected Members
        /// </summary>
        private void resetBearing() {
            foreach (RhinoConnectedMember connectedMember in _connectedMembers.Values) {
                connectedMember.IsBearing = false;
            }
        }


        /// <summary>
        /// Adds a List of <see cref="RhinoWeld"/> to the model
        /// </summary>
        /// <param name="weldData">List of <see cref="RhinoWeld"/> to add to the model</param>
        public void AddWelds(List<RhinoWeld> weldData, bool append) {
            _isConnectionDataSet = false;
            foreach (var weld in weldData) {
                _weldStorage.GetOrAdd(weld);
            }
        }
     
        /// <summary>
        /// Adds a List of <see cref="RhinoBoltGrid"/> to the model
        /// </summary>
        /// <param name="bolts">List of <see cref="RhinoBoltGrid"/> to add to the model</param>
        public void AddBoltGrids(List<RhinoBoltGrid> bolts, bool append) {
            _isConnectionDataSet = false;
            foreach (var bolt in bolts) {
                _boltGridStorage.GetOrAdd(bolt);
            }
        }

        /// <summary>
        /// Adds a List of <see cref="RhinoPlate"/> to the model
        /// </summary>
        /// <param name="plateData">List of <see cref="RhinoPlate"/> to add to the model</param>
        public void AddPlates(List<RhinoPlate> plateData, bool append) {
            _isConnectionDataSet = false;
            foreach (var plate in plateData) {
                _plateStorage.GetOrAdd(plate);

            }
        }

        /// <summary>
        /// Dataset containing a list of <see cref="RhinoCut"/>
        /// </summary>
        /// <param name="cuts">List of <see cref="RhinoCut"/> to add to the model</param>
        public void AddCuts(List<RhinoCut> cuts, bool append) {
            _isConnectionDataSet = false;
            foreach (var cut in cuts) {
                _cutStorage.GetOrAdd(cut);
            }
        }

        /// <summary>
        /// <para> Adds Plane cuts to each Member in the Connection</para>
        /// <para> Each element in the List of Plane Cuts has reference stored to it's member. This is used to diferentiate the individual Connected Members</para>
        /// </summary>
        /// <param name="cuts">List of Plane cuts</param>
        /// <exception cref="System.Exception">Throws an Exception if a Cut is missing a member as the colls made to the method and the model object are different</exception>
        public void AddPlaneCuts(List<RhinoCutByPlane> cuts) {
            foreach (var cut in cuts) {
                RhinoConnectedMember ConnectedMember = _connectedMembers.GetByOriginalModelId(cut.ConnectedMember.OriginalModelId);
                if (ConnectedMember != null) {
                    ConnectedMember.AddPlaneCut(cut);
                } else {
                    throw new Exception("Error Adding Plane Cut to Connected Member. Could not be find Connected Member in Connection");
                }
            }
        }

        /// <summary>
        /// Adds a List of <see cref="IAddedMember"/> to the model, either Negative Volumes or Stiffeners
        /// </summary>
        /// <param name="addedMembers">List of <see cref="IAddedMember"/> to add to the model</param>
        public void AddAddedMembers(List<IAddedMember> addedMembers, bool append) {
            foreach (var member in addedMembers) {
                if (member is RhinoStiffeningMember stiffMember) {
                    _connectedMembers.GetOrAdd(stiffMember);
                } else if (member is RhinoNegativeVolumeMember negMember) {
                    _connectedMembers.GetOrAdd(negMember);
                }
            }
        }

        /// <summary>
        /// Takes the REFERENCE REF Guid to the Original model for the Cut and Cast it to The Object that was Recreated
        /// </summary>
        /// <param name="objectToSearch"></param>
        /// <returns>ICutting Object. Corresponding Object for Guid in the Model</returns>
        /// <exception cref="System.Exception">Throws an Exception if a Cut is missing a member. This is required for a cut</exception>
        /// <exception cref="System.Exception">Throws an Exception if a Cut is missing a Plate. This is required for a cut</exception>
        private ICuttingObject mapCuttingObject(ICuttingObject objectToSearch) {
            // First try to find a plate because we might have both sorts if object exists we add
            RhinoPlate plate = _plateStorage.GetByOriginalModelId(objectToSearch.OriginalModelId);
            if (plate != null) {
                return plate;
            }
            // Else its a connected member, if this returns nothing we throw a error
            RhinoConnectedMember connectedMember = _connectedMembers.GetByOriginalModelId(objectToSearch.OriginalModelId);
            if (connectedMember != null) {
                return connectedMember;
            } else {
                throw new Exception("Could not find Cutting object in Model, Ensure that the Object is Added to the Model");
            }
        }

        /// <summary>
        /// Uses the attached model to find a part based on the OriginalModelId
        /// </summary>
        /// <param name="originalModelId"></param>
        /// <returns>Cuttable model that has been recreated</returns>
        /// <exception cref="Exception"></exception>
        internal IConnectedPart FindConnectedPart(string originalModelId) {
            // First try to find a plate because we might have both sorts if object exists we add
            RhinoPlate plate = _plateStorage.GetByOriginalModelId(originalModelId);
            if (plate != null) {
                return plate;
            }
            // Else its a connected member, if this returns nothing we throw a error
            RhinoConnectedMember connectedMember = _connectedMembers.GetByOriginalModelId(originalModelId);
            if (connectedMember != null) {
                return connectedMember;
            } else {
                throw new Exception("Could not find connected part for weld on Import");
            }
        }

        /// <summary>
        /// Takes the ICuttingObject returned by the IOM method CutObject and casts it to Plate or Connected member
        /// Used to remap the REF to the model to the Object that has been recreated for Rhino
        /// This is neccessary because when the objects are recreated they are given new Guids
        /// </summary>
        internal void RemappedCuts() {
            if (_model == null) {
                throw new Exception("Connection Point is not Assigned to IOM Model");
            } else {
                foreach (var cut in _cutStorage.Values) {
                    cut.ModifedObject = mapCuttingObject(cut.ModifedObject);
                    cut.CuttingObject = mapCuttingObject(cut.CuttingObject);
                }
            }
        }
        private void processConnectedMembers(MemberStorage memberStorage, SimpleStorage<RhinoMaterial> materialStorage, OpenModel model)
        {
            int conPointId = this._iomObject.Id;
            ConnectionData CD;
            bool conDataRef = model.DoesConnectionDataExist(conPointId);
            if (conDataRef == true)
            {
                CD = model.Connections.Where(x => x.ConenctionPointId == conPointId)
                            .Select(x => x)
                            .First();
                int count = 0;
                foreach (var connectedMember in _iomObject.ConnectedMembers)
                {
                    //Uses the ConnectedMember Ref to find match to a Beam data in the connection data
                    // This works on the hope that they are in the same order. There are tremendous issues if they are not
                    BeamData connectionProps = CD.Beams[count];

                    RhinoConnectedMember newMember;
                    if (connectionProps.IsAdded == true)
                    {
                        if (connectionProps.IsNegativeObject == true)
                        {
                            newMember = new RhinoNegativeVolumeMember(connectedMember, connectionProps, memberStorage, materialStorage);
                        }
                        else {
                            newMember = new RhinoStiffeningMember(connectedMember, connectionProps, memberStorage, materialStorage);

                        }
                    }
                    else {
                        newMember = new RhinoConnectedMember(connectedMember, connectionProps, memberStorage, materialStorage);
                    }
                    _connectedMembers.Add(((connectedMember.MemberId.Element as Member1D).Name), newMember);
                    count += 1;
                }
            } else { //No ConnectionData Found so we populate the Connected Member with Empty Data

                foreach (var connectedMember in _iomObject.ConnectedMembers)
                {
                    _connectedMembers.Add(((connectedMember.MemberId.Element as Member1D).Name), new RhinoConnectedMember(connectedMember, null, memberStorage, materialStorage));
                }
            }
        }

        /// <summary>
        /// Processes the Connection Data for a Rhino Connection Point This is only performed if Connection Data exists
        /// </summary>
        /// <param name="materialStorage">Storage for the material</param>
        /// <param name="model">Model that the connection point is assigned to for Import Methods.</param>
        private void processConnectionData(SimpleStorage<RhinoMaterial> materialStorage, OpenModel model)
        {

            int conPointId = _iomObject.Id;
            ConnectionData CD;
            //First we check if a connection Data exists
            bool conDataRef = model.DoesConnectionDataExist(conPointId);
            //If Data exists we then populate each storage with the data else empty
            if (conDataRef == true)
            {
                CD = model.Connections.Where(x => x.ConenctionPointId == conPointId)
                            .Select(x => x) //Selects the Connection DAta from the stored Connection Points
                            .First();

                // Process the plates.
                // NOTE Currently Importing connection data into a model does not support Plate Elements.
                // The User has to use their own modelling and then create them manually if they wish for that.
                // This may change in the future for Plate Elements but the modelling needs expanding.
                foreach (var plate in CD.Plates)
                {
                    RhinoPlate rhinoPlate = new RhinoPlate(plate, materialStorage);
                    //Added data to the stroage container. This handles the naming requirements of Rhino so it doesn't overwrite 
                    _plateStorage.GetOrAdd(rhinoPlate);
                }

                // Processes Bolt Grids
                foreach (var boltGrid in CD.BoltGrids)
                {
                    RhinoBoltGrid rhinoBoltGrid = new RhinoBoltGrid(boltGrid, this);
                    _boltGridStorage.GetOrAdd(rhinoBoltGrid);

                }
                // Processes Welds
                foreach (var welds in CD.Welds)
                {
                    RhinoWeld rhinoWeld = new RhinoWeld(welds, this, materialStorage);
                    _weldStorage.GetOrAdd(rhinoWeld);

                }
                // Processes Cuts
                foreach (var cut in CD.CutBeamByBeams)
                {
                    RhinoCut rhinoCut = new RhinoCut(cut, this);
                    _cutStorage.GetOrAdd(rhinoCut);
                }
            }
        }

        internal RhinoMember GetRelatingMember(string connectedMemberId) {
            return (_model.GetMember(_connectedMembers[connectedMemberId].Member.Name));

        }

        /// <summary>
        /// Sends Connection Point Data to Rhino model
        /// </summary>
        /// <param name="rhinoDoc"></param>
        public override void BakeToRhino(RhinoDoc rhinoDoc, IOM2RhinoImportOptions options) {

            if (options.ImportPlateVolumes) {
                foreach (RhinoPlate plateEntity in this._plateStorage.Values)
                {
                    plateEntity.BakeToRhino(rhinoDoc, options);
                }
            }

            if (options.ImportBoltHoleOpeningGeometry) {
                // Bake Bolt Grids to Rhino
                foreach (RhinoBoltGrid boltEntity in this._boltGridStorage.Values)
                {
                    boltEntity.BakeToRhino(rhinoDoc, options);
                }
            }
            if (options.ImportWelds) {

                // Bake Welds to Rhino
                foreach (RhinoWeld weldEntity in this._weldStorage.Values)
                {
                    weldEntity.BakeToRhino(rhinoDoc, options);
                }
            }
        }


        public RhinoPlate GetPlate(string Id) {
            return _plateStorage[Id];
        }
        public RhinoPlate GetPlate(int id) {
            return _plateStorage.GetById(id);
        }
        public List<RhinoPlate> GetPlates() {
            return _plateStorage.Values.ToList();
        }
        public List<RhinoCut> GetCuts() {
            return _cutStorage.Values.ToList();
        }
        public RhinoConnectedMember GetConnectedMember(string id) {
            return _connectedMembers[id];
        }
        public List<RhinoConnectedMember> GetConnectedMembers() {
            return _connectedMembers.Values.ToList();
        }
        public List<RhinoBoltGrid> GetBoltsGrids() {
            return _boltGridStorage.Values.ToList();
        }
        public List<RhinoWeld> GetWelds() {
            return _weldStorage.Values.ToList();
        }


        /// <summary>
        /// Builds the conntion point model and returns it for use
        /// </summary>
        /// <exception cref="Exception">Throws exception is the Connection point is not Assigned to a Model</exception>
        /// <returns>Reconstructed IOM model from the Connection Point data</returns>
        public OpenModel CreateConnectionPointOpenModel() {
            if (_model == null) {
                throw new Exception("Connection Point is not Assigned to a Model.");
            }
            return _model.ExtractConnectionPointModel(this.Id);
        }
        public override string DeserializeXML() {
            string openModelXml = XmlTools.ToXmlString(IomObject);
            string CdXml = XmlTools.ToXmlString(IomConnectionData);
            return string.Join("\r\n", new string[] { openModelXml, CdXml });
        }

        /// <summary>
        /// For the Connection point it also will serialize its children into the open model
        /// Plates
        /// BoltGrids
        /// Members
        /// Welds
        /// </summary>
        /// <param name="model"></param>
        public override void AddToOpenModel(OpenModel model) {
            base.AddToOpenModel(model);
            AddConnectionDataToOpenModel(model);
        }

        #region IOM Methods
        internal override void SetIomObject() {
            _iomObject.Id = this.Id;
            _iomObject.Name = this.Name;
            _iomObject.ConnectedMembers = new List<SyneLin.OpenModel.Connection.ConnectedMember>();
            foreach (var memberEntity in _connectedMembers.Values)
            {
                _iomObject.ConnectedMembers.Add(memberEntity.IomObject);
            }
            _iomObject.Node = new ReferenceElement(OriginPoint.IomObject);
            // ProjectFileName is not important just copy name
            if (string.IsNullOrEmpty(_iomObject.ProjectFileName))
            {
                _iomObject.ProjectFileName = Name + ".ideaCon";
            }
            _IOMObjectSet = true;
        }

        private void SetConnectionData() {
            var CD = new ConnectionData();
            CD.ConenctionPointId = Id;
            foreach (var connectedMemberEntity in _connectedMembers)
            {
                if (CD.Beams == null) CD.Beams = new List<BeamData>();
                CD.Beams.Add(connectedMemberEntity.Value.BeamData.IomObject);
            }

            foreach (var platesEntity in _plateStorage)
            {
                if (CD.Plates == null) CD.Plates = new List<PlateData>();
                CD.Plates.Add(platesEntity.Value.IomObject);
            }

            foreach (var boltGridEntity in _boltGridStorage)
            {
                if (CD.BoltGrids == null) CD.BoltGrids = new List<BoltGrid>();
                CD.BoltGrids.Add(boltGridEntity.Value.IomObject.Item);
            }

            foreach (var weldEntity in _weldStorage)
            {
                if (CD.Welds == null) CD.Welds = new List<WeldData>();
                CD.Welds.Add(weldEntity.Value.IomObject.Item as WeldData);
            }

            foreach (var cutEntity in _cutStorage)
            {
                if (CD.CutBeamByBeams == null) CD.CutBeamByBeams = new List<CutBeamByBeamData>();
                CD.CutBeamByBeams.Add(cutEntity.Value.IomObject.Item);
            }

            _iomConnectionData = CD;
            _isConnectionDataSet = true;

        }

        internal void AddConnectionDataToOpenModel(OpenModel model) {
            model.Connections.Add(IomConnectionData);
        }
        #endregion

        public override object Duplicate()
        {
            return new RhinoConnectionPoint(this);
        }
    }
}

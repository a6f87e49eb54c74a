/*
 * Wraps a model ConnectedMember that links a RhinoMember to a RhinoBeamData carrying the cuts and
 * plates applied to it. Geometry properties read straight from the member, while cut and plate
 * changes go into the beam data. Reading BeamData runs setBeamData, which pushes id, default name
 * and the added, negative and bearing flags into the beam data before it is returned. The
 * negative-volume and stiffening subclasses change only prefix, text and duplication; their flags
 * come from type checks in setBeamData.
 */
using SyneLin.OpenModel;
using System;
using System.Collections.Generic;
using PrideZa.IOM2Rhino.Factories;
using SyneLin.OpenModel.Connection;
using Rhino.Geometry;
using Rhino;
using SyneLin.OpenModel.Result;
using System.Drawing;

namespace PrideZa.IOM2Rhino
{
    public class RhinoConnectedMember : OpenModelObject<ConnectedMember>, ICuttingObject, IConnectedPart, INegativeVolume
    {
        #region Fields

        /// <summary>
        /// Holds cuts, plates and flags; every constructor creates it, and IsBearing, AddPlaneCut
        /// and AddPlate need it to exist.
        /// </summary>
        protected RhinoBeamData _beamData;
        private bool _isBeamDataSet = false;
        private RhinoMember _member;
        private PolyCurve _centreLine;
        private Brep _volume;
        private Plane _LCS;
        private bool _isContinous;
        private bool _isBearing;

        #endregion

        #region Properties

        public bool IsBearing
        {
            get
            {
                return _isBearing;
            }
            set
            {
                // Writes through to the beam data at once, so it fails if called before _beamData
                // is created.
                _beamData.IsBearing = value;
                _isBearing = value;
                _isBeamDataSet = false;
            }
        }

        public RhinoBeamData BeamData
        {
            get
            {
                if ((_beamData == null) || (_isBeamDataSet == false))
                    setBeamData();
                return _beamData;
            }
        }
        public PolyCurve Centreline
        {
            get { return _member.Centreline; }
        }

        public Plane LCS
        {
            get { return _member.LCS; }
        }

        public List<Brep> Volume { get { return _member.Volumes; } }



        public void AddPlaneCut(RhinoCutByPlane plnCut)
        {
            _beamData.AddPlaneCut(plnCut);
            _isBeamDataSet = false;
        }

        public void AddPlate(RhinoPlate plate)
        {
            _beamData.AddPlate(plate);
            _isBeamDataSet = false;
        }

        #endregion

        #region Constructors

        private bool _refLineInCentreOfGravity = true;

        // IOM ctor..
        internal RhinoConnectedMember(ConnectedMember iomConnectedMember, BeamData beamData, MemberStorage memberStorage, SimpleStorage<RhinoMaterial> materialStorage)
        : base(iomConnectedMember, "")
        {
            // The member must already be in memberStorage under the referenced id.
            _member = memberStorage.GetById(iomConnectedMember.MemberId.Id);
            // Imported beam data is wrapped and its original model id adopted; otherwise an empty
            // beam data is named after the member and given the imported connected member's id.
            if (beamData != null)
            {
                _beamData = new RhinoBeamData(beamData, this, materialStorage);
                _originalModelId = beamData.OriginalModelId;
            }
            else
            {
                _beamData = new RhinoBeamData(this, OriginalModelId, _member.Name);
                _beamData.Id = iomConnectedMember.Id;
            }
        }
        // standard ctor         

        public RhinoConnectedMember(RhinoMember member, bool isContinuous = false) : base(member.Name, 0)
        {
            // Sets the original model id first because the beam data below copies it.
            SetOriginalModelId();
            _iomObject = new ConnectedMember();
            _beamData = new RhinoBeamData(this, OriginalModelId, member.Name);
            _member = member;
            _isContinous = isContinuous;
        }

        public RhinoConnectedMember(RhinoMember member, RhinoBeamData beamData, string originalModelId, bool isContinuous = false, bool isBearing = false) : base(member.Name, 0)
        {
            // An empty id makes this object and, in turn, the new beam data each call SetGuid on
            // their own.
            if (originalModelId == "")
                SetGuid();
            else
                _originalModelId = originalModelId;
            _iomObject = new ConnectedMember();

            _beamData = new RhinoBeamData(this, originalModelId, member.Name);
            // Shares the source's cut and plate wrappers rather than copying them; Duplicate
            // relies on this to carry them over.
            _beamData.AddCutsAndPlates(beamData);
            _member = member;
            _isContinous = isContinuous;

            IsBearing = isBearing;
        }
        /// <summary>
        /// Returns null only when there is no beam data; otherwise a fresh list of planes.
        /// </summary>
        public List<Plane> CutPlanes
        {
            get
            {
                if (_beamData != null)
                    return _beamData.CutPlanes;
                return null;
            }

        }

        public List<RhinoPlate> Plates
        {
            get
            {
                if (_beamData != null)
                    return _beamData.Plates;
                return null;
            }
        }
        #endregion

        #region Methods

        public override string DefaultPrefix()
        {
            return "ConnectedMember";
        }

        public override string GetLayerName()
        {
            return base.GetLayerName() + "ConnectedMember";
        }

        public RhinoMember Member { get => _member; set => _member = value; }

        public string PartOriginalModelId
        {
            get
            {
                return _beamData.OriginalModelId;
            }
        }

        public override Color GetLayerColor()
        {
            return Color.LightBlue;
        }

        #endregion

        public void CutVolume()
        {
        }

        internal override void SetIomObject()
        {
            // Imported objects keep the values read from the model; only new ones write id,
            // original model id, continuity and the member reference, which needs Member set.
            if (_isImported == false)
            {
                _iomObject.Id = Id;
                _iomObject.OriginalModelId = this.OriginalModelId;
                _iomObject.IsContinuous = _isContinous;
                _iomObject.MemberId = new ReferenceElement(Member.IomObject);
            }
        }
        private void setBeamData()
        {
            // Imported beam data keeps its own id and name.
            if (!IsImported)
                setBeamDataIdandName();
            // Type checks let the subclasses flag their beam data: negative-volume members as
            // added and negative, stiffening members as added only.
            if (this is RhinoNegativeVolumeMember)
            {
                _beamData.IsAdded = true;
                _beamData.IsNegative = true;
            }
            if (this is RhinoStiffeningMember)
            {
                _beamData.IsAdded = true;
            }
            _beamData.IsBearing = IsBearing;
        }

        private void setBeamDataIdandName()
        {
            _beamData.Id = Id;
            // An existing name is kept; otherwise it is prefix plus id, e.g. a stiffening member
            // with Id 5 gets "StiffMember-5".
            if (string.IsNullOrEmpty(_beamData.Name))
                _beamData.Name = DefaultPrefix() + "-" + Id.ToString();
        }
        public int ElementId()
        {
            // Reads the model object's Id, which matches Id only after SetIomObject has run on a
            // non-imported object.
            return _iomObject.Id;
        }
        public override object Duplicate()
        {
            // The copy keeps the same RhinoMember and shares the cut and plate wrappers via
            // AddCutsAndPlates.
            return new RhinoConnectedMember(_member, _beamData, _beamData.OriginalModelId, _isContinous, _isBearing);
        }

        public int ObjectId()
        {
            // Goes through the BeamData getter, so setBeamData has synced the id first.
            return BeamData.Id;
        }

        public override Type GetIOMType()
        {
            // Reports BeamData, not ConnectedMember, as the model type.
            return typeof(BeamData);
        }

        public override string ToString()
        {
            return string.Format("{0} (Id={1}, Name={2})",
            typeof(ConnectedMember).Name,
            Id,
            _beamData.Name);
        }
    }

    /// <summary>
    /// A plate copy marked as negative volume; only its prefix differs from RhinoPlate.
    /// </summary>
    public class RhinoNegativeVolumePlate : RhinoPlate, INegativeVolume
    {
        public RhinoNegativeVolumePlate(RhinoPlate rhinoPlate) : base(rhinoPlate)
        {
        }

        public override string DefaultPrefix()
        {
            return "NegVolumePlate";
        }
    }

    /// <summary>
    /// Connected member that setBeamData flags as added and negative; the non-import constructors
    /// pass no continuity or bearing.
    /// </summary>
    public class RhinoNegativeVolumeMember : RhinoConnectedMember, ICuttingObject, IAddedMember
    {
        internal RhinoNegativeVolumeMember(ConnectedMember iomConnectedMember, BeamData beamData, MemberStorage memberStorage, SimpleStorage<RhinoMaterial> materialStorage) : base(iomConnectedMember, beamData, memberStorage, materialStorage)
        {
        }

        public RhinoNegativeVolumeMember(RhinoMember member) : base(member, false)
        {
        }

        public RhinoNegativeVolumeMember(RhinoMember member, RhinoBeamData beamData, string originalModelId) : base(member, beamData, originalModelId, false, false)
        {
        }
        public bool IsAddedMember => true;

        public override Type GetIOMType()
        {
            return typeof(BeamData);
        }
        public override string DefaultPrefix()
        {
            return "NegVolumeMember";
        }

        public override string ToString()
        {
            return string.Format("{0} [{1}] (Id={2}, Name={3})",
            typeof(ConnectedMember).Name,
            DefaultPrefix(),
            Id,
            _beamData.Name);
        }
        public override object Duplicate()
        {
            // Rebuilds the same subclass so the copy keeps its flags and prefix.
            return new RhinoNegativeVolumeMember(this.Member, _beamData, _beamData.OriginalModelId);
        }
    }

    /// <summary>
    /// Connected member that setBeamData flags as added but not negative.
    /// </summary>
    public class RhinoStiffeningMember : RhinoConnectedMember, IAddedMember
    {
        // IOM ctor..
        internal RhinoStiffeningMember(ConnectedMember iomConnectedMember, BeamData beamData, MemberStorage memberStorage, SimpleStorage<RhinoMaterial> materialStorage)
            : base(iomConnectedMember, beamData, memberStorage, materialStorage)
        {
        }
        public RhinoStiffeningMember(RhinoMember member) : base(member, false)
        {

        }
        public RhinoStiffeningMember(RhinoMember member, RhinoBeamData beamData, string originalModelId) : base(member, beamData, originalModelId, false, false)
        {
        }
        public bool IsAddedMember => true;

        public override string DefaultPrefix()
        {
            return "StiffMember";
        }

        public override string ToString()
        {
            return string.Format("{0} [{1}] (Id={2}, Name={3})",
            typeof(ConnectedMember).Name,
            DefaultPrefix(),
            Id,
            _beamData.Name);
        }
        public override Type GetIOMType()
        {
            return typeof(BeamData);
        }

        public override object Duplicate()
        {
            // Rebuilds the same subclass so the copy stays flagged as added.
            return new RhinoStiffeningMember(this.Member, _beamData, _beamData.OriginalModelId);
        }
    }


}

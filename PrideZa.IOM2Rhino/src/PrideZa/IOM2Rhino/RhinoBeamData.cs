/*
 * Wraps a model BeamData for one connected member, gathering the member's plane cuts and plates
 * either from imported data or from later additions. Cuts and plates are held in local wrapper
 * lists, and SetIomObject rebuilds the model object's Cuts and Plates from them together with id,
 * name and flags, so the model object lags behind until that call.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino.Factories;
using Rhino.Geometry;
using System.Collections.Generic;

namespace PrideZa.IOM2Rhino
{
    public class RhinoBeamData : OpenModelObject<BeamData>
    {
        #region fields

        /// <summary>
        /// Owning connected member; SetIomObject reads its Member id when IsAdded is true.
        /// </summary>
        private readonly RhinoConnectedMember _conMember;
        private List<RhinoCutByPlane> _cutPlanes = new List<RhinoCutByPlane>();
        private List<RhinoPlate> _Plates = new List<RhinoPlate>();
        public bool IsNegative = false;
        public bool IsAdded = false;
        public bool IsBearing = false;
        #endregion

        #region constructors
        /// <summary>
        /// Import path: processCutPlanes and processPlates read _iomObject, so they run after the
        /// base constructor, and they expect non-null Cuts and Plates lists.
        /// </summary>
        internal RhinoBeamData(BeamData iomBeamData, RhinoConnectedMember conMember, SimpleStorage<RhinoMaterial> _materialStorage) : base(iomBeamData, iomBeamData.Name)
        {
            _conMember = conMember;
            _originalModelId = iomBeamData.OriginalModelId;
            processCutPlanes();
            processPlates(_materialStorage);
        }
        public RhinoBeamData(RhinoConnectedMember conMember, string originalModelId, string name, bool isBearing = false) : base(name, 0)
        {
            // Only the empty string triggers SetGuid; null is stored as the original model id.
            if (originalModelId == "")
                SetGuid();
            else
            {
                _originalModelId = originalModelId;

            }
            _iomObject = new BeamData();
            _conMember = conMember;
            IsBearing = isBearing;

        }
        #endregion

        #region properties & methods
        /// <summary>
        /// Builds a new list of planes on each read, so adding to it leaves the stored cuts
        /// unchanged; use AddPlaneCut instead.
        /// </summary>
        public List<Plane> CutPlanes
        {
            get
            {
                return _cutPlanes.ConvertAll<Plane>(x => x.Plane);
            }
        }
        /// <summary>
        /// Returns the live list, unlike CutPlanes, so changes to it reach SetIomObject.
        /// </summary>
        public List<RhinoPlate> Plates
        {
            get
            {
                return _Plates;
            }
        }

        private void processCutPlanes()
        {
            var cutDatas = _iomObject.Cuts;
            foreach (var cutData in cutDatas)
            {
                _cutPlanes.Add(new RhinoCutByPlane(cutData));
            }
        }

        private void processPlates(SimpleStorage<RhinoMaterial> materialStorage)
        {
            var plateDatas = _iomObject.Plates;
            foreach (var plateData in plateDatas)
            {
                _Plates.Add(new RhinoPlate(plateData, materialStorage));
            }
        }

        internal void AddPlaneCut(RhinoCutByPlane plnCut)
        {
            _cutPlanes.Add(plnCut);
        }

        internal void AddPlate(RhinoPlate plate)
        {
            _Plates.Add(plate);
        }

        /// <summary>
        /// Copies references, so both beam data objects then share the same cut and plate wrappers.
        /// </summary>
        internal void AddCutsAndPlates(RhinoBeamData beamData)
        {
            _cutPlanes.AddRange(beamData._cutPlanes);
            _Plates.AddRange(beamData._Plates);
        }

        internal override void SetIomObject()
        {
            _iomObject.Id = Id;
            _iomObject.Name = Name;
            _iomObject.IsAdded = IsAdded;
            // Needs the owning member and its Member to be non-null.
            if (IsAdded)
                _iomObject.AddedMember = new SyneLin.OpenModel.ReferenceElement() { TypeName = "Member1D", Id = _conMember.Member.Id };
            _iomObject.IsNegativeObject = IsNegative;
            _iomObject.IsBearingMember = IsBearing;
            _iomObject.OriginalModelId = OriginalModelId;
            _iomObject.RefLineInCenterOfGravity = true;            

            // With no cuts the model's existing Cuts list is left as is rather than cleared; the
            // same holds for plates.
            if (_cutPlanes.Count > 0)
            {
                _iomObject.Cuts = new List<CutData>();
                foreach (RhinoCutByPlane x in _cutPlanes)
                    _iomObject.Cuts.Add(x.IomObject.Item);
            }

            if (_Plates.Count > 0)
            {
                _iomObject.Plates = new List<PlateData>();
                foreach (RhinoPlate x in _Plates)
                    _iomObject.Plates.Add(x.IomObject);
            }
        }
        #endregion
    }
}

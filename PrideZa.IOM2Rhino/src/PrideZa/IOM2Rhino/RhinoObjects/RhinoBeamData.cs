/*
 * Holds the Rhino-side beam data of one connected member: its cut planes, its plates and its
 * negative, added and bearing flags. When loaded from Open Model, it wraps each stored cut and
 * plate. When created in Rhino, it starts from an empty BeamData and gains cuts and plates through
 * AddPlaneCut and AddPlate, which reset _IOMObjectSet. SetIomObject writes identity, flags, cuts
 * and plates back into the Open Model object. Copy gives a copy for another connected member.
 */
using System.Collections.Generic;
using SyneLin.OpenModel.Connection;
using Newtonsoft.Json;
using PrideZa.IOM2Rhino.OpenModelRS;
using SyneLin.OpenModel;
using Rhino;
using Rhino.Geometry.Intersect;
using Rhino.Geometry;
using SyneLin.OpenModel.Geometry3D;
using PrideZa.IOM2Rhino.Factories;
using System.Diagnostics.Eventing.Reader;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoBeamData : OpenModelObject<BeamData>
    {
        private RhinoConnectedMember _conMember;
        private List<RhinoCutByPlane> _cutPlanes = new List<RhinoCutByPlane>();
        private List<RhinoPlate> _Plates = new List<RhinoPlate>();

        /// <summary>
        /// SetIomObject writes these flags as IsNegativeObject, IsAdded and IsBearingMember.
        /// IsAdded also makes it add a reference to the connected member.
        /// </summary>
        public bool IsNegative;
        public bool IsAdded;
        public bool IsBearing;

        /// <summary>
        /// Wraps the Cuts and Plates of the Open Model object, so both must be non-null lists.
        /// </summary>
        internal RhinoBeamData(BeamData iomBeamData, RhinoConnectedMember conMember, SimpleStorage<RhinoMaterial> _materialStorage) : base(iomBeamData, iomBeamData.Name)
        {
            _conMember = conMember;
            _originalModelId = iomBeamData.OriginalModelId;
            processCutPlanes();
            processPlates(_materialStorage);
        }


        /// <summary>
        /// Constructor for graphically created objects
        /// </summary>
        /// <param name="name"></param>
        public RhinoBeamData(RhinoConnectedMember conMember, string originalModelId, string name, bool isBearing = false ) : base(name)
        {
            // An empty id gets a generated one from SetGuid. Any other value, null included, is
            // stored as given.
            if (originalModelId == "")
            {
                SetGuid();
            }
            else
            {
                _originalModelId = originalModelId;
            }
            _iomObject = new BeamData();
            _conMember = conMember;
            IsBearing = isBearing;
        }

        public List<Plane> CutPlanes
        {
            // Builds a new list of planes on each call, so adding to it does not add a cut; use
            // AddPlaneCut for that.
            get { return _cutPlanes.ConvertAll(x => x.Plane); }
        }

        public List<RhinoPlate> Plates 
        { 
            // Returns the live list. Adding to it directly skips AddPlate and leaves _IOMObjectSet
            // as it was.
            get { return _Plates; } 
        }

        private void processCutPlanes()
        {
            foreach (CutData iomObj in _iomObject.Cuts)
            {
                _cutPlanes.Add(new RhinoCutByPlane(iomObj));
            }
        }

        private void processPlates( SimpleStorage<RhinoMaterial> materialStorage )
        {
            for ( int i = 0; i < _iomObject.Plates.Count; i++)
            {
                _Plates.Add(new RhinoPlate(_iomObject.Plates[i], materialStorage));
            }
        }

        internal void AddPlaneCut(RhinoCutByPlane plnCut)
        {
            _cutPlanes.Add(plnCut);
            _IOMObjectSet = false;
        }

        internal void AddPlate(RhinoPlate plate)
        {
            _Plates.Add(plate);
            _IOMObjectSet = false;
        }

        public override void BakeToRhino(RhinoDoc doc, RhinoImportOptions options)
        {
            throw new System.NotImplementedException();
        }

        public override string DefaultPrefix()
        {
            return "BeamData";
        }

        public override object Duplicate()
        {
            // The duplicate keeps the member, id, name and bearing flag. It starts with no cuts or
            // plates and with the negative and added flags unset. An empty id gets a new one.
            return new RhinoBeamData(_conMember, OriginalModelId, Name, IsBearing);
        }

        /// <summary>
        /// A copy for the copy of its connected member, with its own cuts, plates and Open Model
        /// object, so that changes to either leave the other as it is.
        /// </summary>
        internal RhinoBeamData Copy(RhinoConnectedMember conMember)
        {
            var copy = (RhinoBeamData)MemberwiseClone();
            copy._conMember = conMember;
            // These are new lists, but the cut and plate objects inside them are the same
            // instances as this one's.
            copy._cutPlanes = new List<RhinoCutByPlane>(_cutPlanes);
            copy._Plates = new List<RhinoPlate>(_Plates);
            copy._iomObject = new BeamData();
            copy._IOMObjectSet = false;
            return copy;
        }

        internal override void SetIomObject()
        {
            _iomObject.Id = Id;
            _iomObject.Name = Name;
            _iomObject.IsAdded = IsAdded;
            // IsAdded needs a connected member with a Member. The reference points to it as a
            // Member1D by its Id.
            if (IsAdded)
            {
                _iomObject.AddedMember = new ReferenceElement()
                {
                    TypeName = "Member1D",
                    Id = _conMember.Member.Id,
                };
            }
            _iomObject.IsNegativeObject = IsNegative;
            _iomObject.IsBearingMember = IsBearing;
            _iomObject.OriginalModelId = OriginalModelId;
            _iomObject.RefLineInCenterOfGravity = true;
            // When there are no cuts, or further down no plates, the lists already on _iomObject
            // are left as they are.
            if (_cutPlanes.Count > 0)
            {
                _iomObject.Cuts = new List<CutData>();
                foreach (var cut in _cutPlanes)
                {
                    _iomObject.Cuts.Add(cut.IomObject.Item);
                }
            }

            if (_Plates.Count > 0)
            {
                _iomObject.Plates = new List<PlateData>();
                foreach (var plate in _Plates)
                {
                    _iomObject.Plates.Add(plate.IomObject);
                }
            }
        }
    }
}

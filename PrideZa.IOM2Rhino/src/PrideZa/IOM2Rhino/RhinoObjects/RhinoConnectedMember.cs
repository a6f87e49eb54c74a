/*
 * Wraps an IOM connected member for Rhino, linking a member to its own beam data, which holds
 * bearing state, plane cuts and plates. Objects either come from an imported IOM model or are
 * built in Rhino around a given member. Imported objects look their member up by id in member
 * storage and wrap any existing beam data. Changes to bearing, cuts or plates clear a flag, so the
 * next read of BeamData rewrites its id, name and its added, negative and bearing flags from this
 * object. SetIomObject fills the IOM connected member only for objects that were not imported.
 */
using System;
using System.Collections.Generic;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry3D;
using PrideZa.IOM2Rhino.OpenModelRS;
using Rhino;
using Rhino.Geometry;
using PrideZa.IOM2Rhino.Factories;
using PrideZa.IOM2Rhino.Interfaces;
using System.Drawing;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
	public class RhinoConnectedMember : OpenModelObject<ConnectedMember>, ICuttingObject, IConnectedPart, INegativeVolume
	{
		#region Public properties
		protected RhinoBeamData _beamData;
		/// <summary>
		/// Cleared by every change to bearing, cuts or plates; while it is false, reading BeamData
		/// runs setBeamData again.
		/// </summary>
		private bool _isBeamDataSet = false;
		public bool IsBearing
		{
			get
			{
				return _isBearing;
			}
			// Writes straight into _beamData, so each constructor creates the beam data before it
			// assigns IsBearing.
			set
			{
				_beamData.IsBearing = value;
				_isBearing = value;
				_isBeamDataSet = false;
			}
		}
		public RhinoBeamData BeamData 
		{ 
			get 
			{
				if (_beamData == null || !_isBeamDataSet)
				{
					setBeamData();
				}
				return _beamData;
			}
		}
		public PolyCurve Centreline 
		{ 
			get 
			{
				return _member.Centreline;
			} 
		}
		
		public Plane LCS 
		{ 
			get
			{
				return _member.LCS;
			}
		}

		public List<Brep> Volume 
		{
			get
			{
				return _member.Volumes;
			}
		}
		#endregion

		#region Public & Internal methods 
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

		#region private methods
		private bool _refLineInCentreOfGravity = true;
		private RhinoMember _member;
		private PolyCurve _centreLine;
		
		private Brep _volume;
		private Plane _LCS;
		private bool _isContinous;
		private bool _isBearing;
		
		#endregion
		internal RhinoConnectedMember(ConnectedMember iomConnectedMember, BeamData beamData, MemberStorage memberStorage, SimpleStorage<RhinoMaterial> materialStorage)
		: base(iomConnectedMember, "")
		{
			// Resolves the member by the id the IOM object references, so that member must already
			// be in storage.
			_member = memberStorage.GetById(iomConnectedMember.MemberId.Id);
			if (beamData != null)
			{
				_beamData = new RhinoBeamData(beamData, this, materialStorage);
				IsBearing = beamData.IsBearingMember;
				_originalModelId = beamData.OriginalModelId;
			}
			else
			{
				// Without imported beam data, a fresh one is made with the member's name and given
				// the connected member's IOM id.
				_beamData = new RhinoBeamData(this, OriginalModelId, _member.Name, false);
				_beamData.Id = iomConnectedMember.Id;
			}
		}
		public RhinoConnectedMember (RhinoMember member, bool isContinuous = false)
		: base(member.Name)
		{
			SetOriginalModelId();
			_iomObject = new ConnectedMember();
			_beamData = new RhinoBeamData(this, this.OriginalModelId, member.Name);
			_member = member;
			_isContinous = isContinuous;
		}

		public RhinoConnectedMember(RhinoMember member, RhinoBeamData beamData, string originalModelId, bool isContinuous = false, bool isBearing = false)
		:base (member.Name)
		{
			// An empty id gets a generated one through SetGuid instead of being kept.
			if (originalModelId == "")
			{ 
				SetGuid();
			}
			else
			{ 
				_originalModelId = originalModelId;
			}
			_iomObject = new ConnectedMember();
			_beamData = new RhinoBeamData(this, originalModelId, member.Name);
			_member = member;
			_isContinous = isContinuous;
			IsBearing = isBearing;
		}

		public List<Plane> CutPlanes 
		{ 
			get 
			{ 
				// Returns null rather than an empty list when there is no beam data.
				if (_beamData != null)
				{
					return _beamData.CutPlanes;
				}
				return null;
			} 
		}

		public List<RhinoPlate> Plates 
		{
			get 
			{
				if (_beamData != null)
				{
					return _beamData.Plates;
				}
				return null;
			}
		}

		public override string DefaultPrefix()
		{
			return "ConnectedMember";
		}

		public override string GetLayerName()
		{
			return base.GetLayerName() + "ConnectedMember";
		}

		public RhinoMember Member
		{
            set
            {
				_member = value;
            }
            get 
			{
				return _member;
			}
		}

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

		public void CutVolume()
		{
			return;
		}

		/// <summary>
		/// Read through the BeamData getter, so the negative flag a subtype sets is applied before
		/// it is returned.
		/// </summary>
		public bool IsNegativeVolumne => BeamData.IsNegative;

		public GeometryBase GetCutGeometry(CutMethod cutMethod)
		{
			throw new NotImplementedException();
		}

		public Brep GetCutVolume()
		{
			throw new NotImplementedException();
		}

		public Plane GetCutPlane(DistanceComparison distanceComparison)
		{
			throw new NotImplementedException();
		}

		public override void BakeToRhino(RhinoDoc doc, RhinoImportOptions options)
		{
			throw new NotImplementedException();
		}

		internal override void SetIomObject()
		{
			if (!_isImported)
			{ 
				_iomObject.Id = this.Id;
				_iomObject.OriginalModelId = OriginalModelId;
				_iomObject.IsContinuous = _isContinous;
				// Links the IOM connected member to the wrapped member through a reference built
				// from that member's IOM object.
				_iomObject.MemberId = new ReferenceElement(_member.IomObject);
			}
		}

		private void setBeamData ()
		{
			if (!IsImported)
			{
				setBeamDataIdandName();
			}
			// A negative volume member's beam data is marked both added and negative; a stiffening
			// member's is marked only added.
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

		private void setBeamDataIdandName ()
		{
			_beamData.Id = this.Id;
			// An existing name is kept; otherwise, with Id 12 on this class, the name becomes the
			// prefix, a hyphen and the id: ConnectedMember-12.
			if (string.IsNullOrEmpty(_beamData.Name))
			{
				_beamData.Name = DefaultPrefix() + "-" + this.Id.ToString();
			}
		}

		public int ElementId()
		{
			// Goes through the BeamData getter, so for objects not imported the beam data id is
			// refreshed from this object before it is read.
			return BeamData.Id;
		}

        public override object Duplicate()
        {
			// The duplicate shares the same member and is always created non-bearing, whatever
			// IsBearing is on this object.
			return new RhinoConnectedMember(_member, _beamData , _beamData.OriginalModelId, _isContinous, false);
        }

        /// <summary>
        /// A copy of the same type, id and state with its own beam data, so that a connection
        /// point copied from another can change its members and leave the other's as they are.
        /// </summary>
        internal RhinoConnectedMember Copy()
        {
            var copy = (RhinoConnectedMember)MemberwiseClone();
            // MemberwiseClone is shallow, so without this line the copy would point at the same
            // beam data; the member and other reference fields stay shared with the original.
            copy._beamData = _beamData.Copy(copy);
            return copy;
        }

        public int ObjectId()
        {
			return BeamData.Id;
        }

        public override Type GetIOMType()
        {
			return typeof(BeamData); 
        }

        public override string ToString()
        {
            return String.Format ("{0} (Id={1}, Name={2})", typeof(ConnectedMember).Name, Id, _beamData.Name);
        }
    }

}

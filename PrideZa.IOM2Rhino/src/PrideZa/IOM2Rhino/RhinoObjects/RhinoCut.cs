/*
 * Represents a cut of one structural object by another within a connection point. It holds the
 * cutting object, the modified object, and the method, orientation, part, offset, extension and
 * weld settings. The import constructor reads a CutBeamByBeamData and resolves both referenced
 * objects through the connection point: a "BeamData" reference becomes a connected member, and any
 * other reference becomes a plate. The second constructor takes already built objects and
 * settings. SetIomObject writes the settings back into the wrapped data and rebuilds both
 * references from each object's IOM type name and id.
 */
using PrideZa.IOM2Rhino.Factories;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.OpenModelRS;
using static PrideZa.IOM2Rhino.RhinoObjects.RhinoWeld;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino.RhinoObjects;
using Rhino;
using Rhino.Geometry;
using System;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoCut : OpenModelRS.OpenModelObject<CutWrapper>
    {
        private Plane _cutPlane;

        /// <summary>
        /// Content can be RhinoConnectedMember or RhinoPlate
        /// </summary>
        private ICuttingObject _cuttingObject;
        private string _cuttingObjectGuid;

        /// <summary>
        /// Content can be RhinoConnectedMember or RhinoPlate
        /// </summary>
        private ICuttingObject _modifiedObject;
        private string _modifiedObjectGuid;
        public double Offset;
        public bool IsWelded;

        public RhinoWeld.RhinoWeldProperty WeldProperty { get; set; }
        public CutMethod CutMethod { get; set; }

        public CutOrientation CutOrientation { get; set; }

        public CutPart CutPart { get; set; }

        public bool ExtendBeforeCut { get; set; }

        public RhinoCut(CutBeamByBeamData iomCut, RhinoConnectionPoint conPoint) : base(new CutWrapper(iomCut), iomCut.Name)
        {
            // The connection point must be stored before processCut runs, because the reference
            // lookups in processCut resolve ids through it.
            _connectionPoint = conPoint;
            processCut();
        }

        /// <summary>
        /// Copies every setting out of the wrapped cut data and turns its two ReferenceElements
        /// into the Rhino objects they name.
        /// </summary>
        private void processCut()
        {
            var cutting = _iomObject.CuttingObject;
            var cut = _iomObject.ModifiedObject;

            // Only the type name "BeamData" selects a connected member; any other type name is
            // looked up as a plate by the same id.
            if (cutting.TypeName == "BeamData")
            {
                _cuttingObject = GetReferenceObjectConnectedMember(cutting);
            }
            else
            {
                _cuttingObject = GetReferenceObjectPlate(cutting);
            }

            if (cut.TypeName == "BeamData")
            {
                _modifiedObject = GetReferenceObjectConnectedMember(cut);
            }
            else
            {
                _modifiedObject = GetReferenceObjectPlate(cut);
            }

            Offset = _iomObject.Offset;

            IsWelded = IomObject.IsWeld;
            // The null cast picks the RhinoWeldProperty constructor that takes a RhinoMaterial, so
            // the weld property carries no material.
            WeldProperty = new RhinoWeldProperty(_iomObject.WeldThickness, (RhinoMaterial)null, _iomObject.WeldType);

            CutMethod = _iomObject.Method;
            CutOrientation = _iomObject.Orientation;
            CutPart = _iomObject.CutPart;
            ExtendBeforeCut = _iomObject.ExtendMember;
        }

        public RhinoCut(ICuttingObject modifiedObject, ICuttingObject cutter, CutMethod method, bool extendMember, CutOrientation orientation, CutPart cutPart,
            double offset, bool isWelded, RhinoWeld.RhinoWeldProperty weldprop, string name) : base(name, 0)
        {
            // A fresh, empty CutBeamByBeamData is wrapped so SetIomObject has data to fill;
            // nothing is read from it here.
            _iomObject = new CutWrapper(new CutBeamByBeamData());
            _cuttingObject = cutter;
            _cuttingObjectGuid = cutter.OriginalModelId;
            _modifiedObject = modifiedObject;
            _modifiedObjectGuid = modifiedObject.OriginalModelId;
            Offset = offset;
            IsWelded = isWelded;
            WeldProperty = weldprop;
            CutMethod = method;
            CutOrientation = orientation;
            CutPart = cutPart;
            ExtendBeforeCut = extendMember;
        }

        public override string GetLayerName()
        {
            return base.GetLayerName() + "::CutBeamByBeam";
        }

        public override void BakeToRhino(RhinoDoc doc, RhinoImportOptions options)
        {
            throw new NotImplementedException();
        }

        public Rhino.Geometry.Brep GetCutVolume()
        {
            throw new NotImplementedException();
        }

        public Plane GetCutPlane(CutMethod cutMethod)
        {
            throw new NotImplementedException();
        }

        public ICuttingObject CuttingObject
        {
            get { return _cuttingObject; }
            set { _cuttingObject = value; }
        }

        public ICuttingObject ModifedObject
        {
            get { return _modifiedObject; }
            set { _modifiedObject = value; }
        }

        /// <summary>
        /// Looks the reference id up among the connection point's connected members.
        /// </summary>
        private RhinoConnectedMember GetReferenceObjectConnectedMember(ReferenceElement connectedMemberRef)
        {
            return _connectionPoint._connectedMembers.GetById(connectedMemberRef.Id);
        }

        /// <summary>
        /// Resolves the reference id through the connection point's plate lookup.
        /// </summary>
        private RhinoPlate GetReferenceObjectPlate(ReferenceElement element)
        {
            return _connectionPoint.GetPlate(element.Id);
        }

        /// <summary>
        /// Both references are rebuilt from the current objects on every call, so replacing
        /// CuttingObject or ModifedObject changes what the next call writes.
        /// </summary>
        internal override void SetIomObject()
        {
            _iomObject.CuttingObject = new ReferenceElement()
            {
                TypeName = CuttingObject.GetIOMType().Name,
                Id = CuttingObject.ObjectId()
            };
            _iomObject.ModifiedObject = new ReferenceElement()
            {
                TypeName = ModifedObject.GetIOMType().Name,
                Id = ModifedObject.ObjectId()
            };
            _iomObject.Offset = Offset;
            _iomObject.Name = Name;

            // Weld thickness and type are written only for a welded cut; when IsWelded is false,
            // these fields and IsWeld keep whatever values the wrapped data already held.
            if (IsWelded)
            {
                _iomObject.IsWeld = IsWelded;
                _iomObject.WeldThickness = WeldProperty.Thickness;
                _iomObject.WeldType = WeldProperty.WeldType;
            }

            _iomObject.Method = CutMethod;
            _iomObject.Orientation = CutOrientation;
            _iomObject.CutPart = CutPart;
            _iomObject.ExtendMember = ExtendBeforeCut;
        }


        /// <summary>
        /// XML of the Open Model object the wrapper holds.
        /// </summary>
        public override string DeserializeXML()
        {
            return XmlTools.ToXmlString(IomObject.Item);
        }

        public override string DefaultPrefix()
        {
            return "Cut";
        }


        public override object Duplicate()
        {
            // The copy refers to the same cutting and modified objects and the same weld property,
            // and gets a new, empty wrapped cut and Id 0 from the second constructor.
            return new RhinoCut(_modifiedObject, _cuttingObject, CutMethod, ExtendBeforeCut, CutOrientation, CutPart, Offset, IsWelded, WeldProperty, Name);
        }
    }
}

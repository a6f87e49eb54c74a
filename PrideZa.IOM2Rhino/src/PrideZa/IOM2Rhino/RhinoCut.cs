using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using Rhino;
using Rhino.Geometry;
using System;
using System.Linq;
using static PrideZa.IOM2Rhino.RhinoBoltGrid;
using static PrideZa.IOM2Rhino.RhinoWeld;

namespace PrideZa.IOM2Rhino
{
    public class RhinoCut : OpenModelObject<CutWrapper>
    {
        public RhinoWeldProperty WeldProperty { get; set; }


        private Plane _cutPlane;
        private ICuttingObject _cuttingObject;
        private string _cuttingObjectGuid;
        private ICuttingObject _modifiedObject;
        private string _modifiedObjectGuid;
        public double Offset;
        public bool IsWelded;
        public CutMethod CutMethod { get; set; }
        public CutOrientation CutOrientation { get; set; }
        public CutPart CutPart { get; set; }

        public RhinoCut(SyneLin.OpenModel.Connection.CutBeamByBeamData iomCut, RhinoConnectionPoint conPoint) : base(new CutWrapper(iomCut), "")
        {
            _connectionPoint = conPoint;
            processCut();
            Offset = _iomObject.Offset;
            IsWelded = _iomObject.IsWeld;
            CutMethod = _iomObject.Method;
            CutOrientation = _iomObject.Orientation;
            CutPart = _iomObject.CutPart;
        }

        /// <summary>
        /// Processes the Cut to extract the Members This only is used if connection data exists
        /// </summary>
        private void processCut()
        {
            ReferenceElement cuttingObj = _iomObject.CuttingObject;
            ReferenceElement modifiedObj = _iomObject.ModifiedObject;
            if (cuttingObj.TypeName == "BeamData")
            {
                _cuttingObject = GetReferenceObjectConnectedMember(cuttingObj);
            }
            else
            {
                _cuttingObject = GetReferenceObjectPlate(cuttingObj);
            }
            if (modifiedObj.TypeName == "BeamData")
            {
                _modifiedObject = GetReferenceObjectConnectedMember(modifiedObj);
            }
            else
            {
                _modifiedObject = GetReferenceObjectPlate(modifiedObj);
            }
        }

        /// <summary>
        /// Constructor for a Rhino Cut
        /// </summary>
        /// <param name="modifiedObject">Object that is cut</param>
        /// <param name="cutter">Object doing the cutting</param>
        /// <param name="method"> Method of Cutting <see cref="CutMethod"/> </param>
        /// <param name="orientation">Orientation of cut start/const tand end <see cref="CutOrientation"/> </param>
        /// <param name="cutPart">Part of the Negative Volume that is cut <see cref="CutPart"/> </param>
        /// <param name="offset">Offset for the cut can be positive or negative</param>
        /// <param name="isWelded">Bool to determines if its welded</param>
        /// <param name="weldprop"><see cref="RhinoWeldProperty"/>Weld Properties if the Cut is Welded</param>

        public RhinoCut(ICuttingObject modifiedObject,
                        ICuttingObject cutter,
                        CutMethod method,
                        CutOrientation orientation,
                        CutPart cutPart,
                        double offset,
                        bool isWelded,
                        RhinoWeldProperty weldprop)
        {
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
        }

        /// <summary>
        /// Required now we are swithcing from Rhino 6 simple layering to Block Layering
        /// </summary>
        /// <returns></returns>
        public override string GetLayerName()
        {
            return base.GetLayerName() + "::CutBeamByBeam";
        }

        /// <summary>
        /// Bake Cut entity to the Rhino model
        /// </summary>
        /// <param name="doc">RhinoDoc.</param>
        public override void BakeToRhino(RhinoDoc doc, IOM2RhinoImportOptions options)
        {
            // this will be handled by the cuttable base class. The cutBeamByBeam data will instead live in the connection point or be an output
            //There is no direct reference to a cut besides parameteric cuts which can only cut plates
        }
       
        /// <summary>
        /// Object that is doing cutting <see cref="CutWrapper"/> CuttingObject stores this in the <see cref="RhinoCut"/> class as IOM_Object because 
        /// the Wrapper is only holding information for the purpsoe of processing from IOM to Rhino model instead of the real use for the class
        /// </summary>
        public ICuttingObject CuttingObject { get => _cuttingObject; set => _cuttingObject = value; }
        /// <summary>
        /// Object that is being Cut
        /// </summary>
        public ICuttingObject ModifedObject { get => _modifiedObject; set => _modifiedObject = value; }

        private RhinoConnectedMember GetReferenceObjectConnectedMember(ReferenceElement connectedMemberRef)
        {
            return _connectionPoint._connectedMembers.GetById(connectedMemberRef.Id);
        }
        private RhinoPlate GetReferenceObjectPlate(ReferenceElement element)
        {
            return _connectionPoint.GetPlate(element.Id);
        }

        #region IOM Methods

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
            if (this.IsWelded == true) {
                _iomObject.IsWeld = this.IsWelded;
                _iomObject.WeldThickness = WeldProperty.Thickness;
                _iomObject.WeldType = WeldProperty.GetIOMWeldType();
            }
            _iomObject.Method = CutMethod;
            _iomObject.Orientation = CutOrientation;
            _iomObject.CutPart = CutPart;
        }
        #endregion


        public override string DefaultPrefix()
        {
            return "Cut-";
        }

        public override object Duplicate()
        {
            return new RhinoCut(_modifiedObject, _cuttingObject, CutMethod, CutOrientation, CutPart, Offset, IsWelded, WeldProperty);

        }
    }

}

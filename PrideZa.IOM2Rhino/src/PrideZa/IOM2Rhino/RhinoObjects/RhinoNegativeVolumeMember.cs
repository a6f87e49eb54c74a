/*
 * Wraps a connected member as a negative-volume member that counts as an added member and can be
 * used as a cutting object. Its constructors hand everything to RhinoConnectedMember, and the
 * public ones pass false for the base flags. For export its IOM type is BeamData, and ToString
 * shows the ConnectedMember type name with the NegVolumeMember prefix.
 */
using System;
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino.Factories;
using PrideZa.IOM2Rhino.Interfaces;
using Rhino;
using Rhino.FileIO;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoNegativeVolumeMember : RhinoConnectedMember, ICuttingObject, IAddedMember
    {
        internal RhinoNegativeVolumeMember(
            ConnectedMember iomConnectedMember, BeamData beamData,
            MemberStorage memberStorage, SimpleStorage<RhinoMaterial> materialStorage)
            : base(iomConnectedMember, beamData, memberStorage, materialStorage) { }

        public RhinoNegativeVolumeMember(RhinoMember member)
           : base(member, false) { }

        public RhinoNegativeVolumeMember(RhinoMember member, RhinoBeamData beamData, string originalModelId)
            : base(member, beamData, originalModelId, false,false)
        {
        }

        public bool IsAddedMember { get => true; }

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
            return $"{typeof(ConnectedMember).Name} [{DefaultPrefix()}] (Id={Id}, Name={_beamData.Name})";
        }

        public override object Duplicate()
        {
            // The copy passes the same Member and beam data references to the public constructor,
            // and takes the original model id from that beam data.
            return new RhinoNegativeVolumeMember(Member, _beamData, _beamData.OriginalModelId);
        }
    }
}

/*
 * Wraps a connected member as a stiffening member that counts as an added member. The constructors
 * hand everything to RhinoConnectedMember, and the public ones pass false for the base flags. For
 * export its IOM type is BeamData, and ToString shows the ConnectedMember type name with the
 * StiffMember prefix.
 */
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino.Factories;
using PrideZa.IOM2Rhino.Interfaces;
using Rhino;
using Rhino.FileIO;
using System;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoStiffeningMember : RhinoConnectedMember, IAddedMember
    {
        internal RhinoStiffeningMember(
            ConnectedMember iomConnectedMember, BeamData beamData,
            MemberStorage memberStorage, SimpleStorage<RhinoMaterial> materialStorage)
            : base(iomConnectedMember, beamData, memberStorage, materialStorage) { }

        public RhinoStiffeningMember(RhinoMember member)
         : base(member, false) { }

        public RhinoStiffeningMember(RhinoMember member, RhinoBeamData beamData, string originalModelId)
            : base(member, beamData, originalModelId, false, false)
        {
        }

        public bool IsAddedMember { get => true; }

        public override string DefaultPrefix()
        {
            return "StiffMember";
        }

        public override string ToString()
        {
            return $"{typeof(ConnectedMember).Name} [{DefaultPrefix()}] (Id={Id}, Name={_beamData.Name})";
        }

        public override Type GetIOMType()
        {
            return typeof(BeamData);
        }

        public override object Duplicate()
        {
            // The copy passes the same Member and beam data references, and takes the original
            // model id from that beam data.
            return new RhinoStiffeningMember(Member, _beamData, _beamData.OriginalModelId);
        }
    }
}

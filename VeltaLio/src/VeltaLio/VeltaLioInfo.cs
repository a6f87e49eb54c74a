using System;
using System.Drawing;
using Grasshopper.Kernel;
using IdeaConnectionApiWrapper;

namespace VeltaLio
{
    /// <summary>What the host shows of the plug-in.</summary>
    public class VeltaLioInfo : GH_AssemblyInfo
    {
        public override string Name => "VeltaLio";
        public override string Description => "Components that build and read structural Open Model files and drive the connection calculation service.";
        public override Bitmap Icon => Properties.Resources.IDEALogo_24;
        public override Guid Id => new Guid("6b1f3c2e-8d4a-4f57-9a0e-2c7d5e91b3a4");
    }

    /// <summary>Runs when the host loads the plug-in, before its components.</summary>
    public class VeltaLioPriority : GH_AssemblyPriority
    {
        public override GH_LoadingInstruction PriorityLoad()
        {
            // The connection components ask ClientProvider<IConnectionApiClient> for their client.
            ApiServiceFactoryRegistration.RegisterFactories();
            return GH_LoadingInstruction.Proceed;
        }
    }
}

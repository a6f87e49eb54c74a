/*
 * Carries a RhinoLoadCase through Grasshopper, tagged both as loading data and as an open-model
 * object with an identity. The constructors and Duplicate set the wrapped Value or pass it on. Id,
 * Name and UId are computed from it on every read, so they always match the current Value.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Model;
using PrideZa.IOM.Serialization;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo.Interfaces;
using Rhino.Display;
using Rhino.Geometry;
using System;
using System.Text.Json;
using System.Xml.Serialization;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaLoadCase : GH_Goo<RhinoLoadCase>, IGH_IdeaLoading, IGH_IdeaOpenObject
    {
        public GH_IdeaLoadCase()
        {
        }
        public GH_IdeaLoadCase(RhinoLoadCase loadCase) : base(loadCase) { }
        public GH_IdeaLoadCase(GH_IdeaLoadCase ghLoadCase) : base(ghLoadCase.Value) { }

        public override string ToString()
        {
            return (Value).ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaLoadCase(this);
        }

        /// <summary>
        /// Validity is fixed at true; the load case's contents are never checked here.
        /// </summary>
        public override bool IsValid => true;

        public override string TypeDescription => "IDEALoadCase";

        public override string TypeName => "IdeaStatiCaLoadCase";

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        public int Id => Value.Id;

        public string Name => Value.Name;

        /// <summary>
        /// Converts the load case's Guid to a string on every access.
        /// </summary>
        public string UId => Value.Guid.ToString();
    }
}

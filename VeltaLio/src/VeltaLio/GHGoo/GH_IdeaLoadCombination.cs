/*
 * Wraps a RhinoLoadCombination for Grasshopper and gives it the same loading and identity
 * interfaces as GH_IdeaLoadCase, so code that works through those interfaces can accept either
 * type. Id, Name and UId are pass-through reads of the wrapped combination.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Geometry;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Model;
using PrideZa.IOM.Serialization;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo.Interfaces;
using Rhino;
using Rhino.Display;
using Rhino.Geometry;
using System;
using System.Text.Json;
using System.Xml.Serialization;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaLoadCombination : GH_Goo<RhinoLoadCombination>, IGH_IdeaLoading, IGH_IdeaOpenObject
    {
        public GH_IdeaLoadCombination()
        {
        }
        public GH_IdeaLoadCombination(RhinoLoadCombination loadCombination) : base(loadCombination) { }
        /// <summary>
        /// Copy constructor used by Duplicate. It passes the source's Value on unchanged rather
        /// than cloning it in this class.
        /// </summary>
        public GH_IdeaLoadCombination(GH_IdeaLoadCombination ghLoadCombination) : base(ghLoadCombination.Value) { }

        public override string ToString()
        {
            return (Value).ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaLoadCombination(this);
        }

        public override bool IsValid => true;

        public override string TypeDescription => "IDEALoadCombination";

        /// <summary>
        /// Grasshopper shows TypeName in parameter tooltips and in conversion messages, so renaming
        /// it changes user-facing text.
        /// </summary>
        public override string TypeName => "IdeaStatiCaLoadCombination";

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

        public string UId => Value.Guid.ToString();
    }
}

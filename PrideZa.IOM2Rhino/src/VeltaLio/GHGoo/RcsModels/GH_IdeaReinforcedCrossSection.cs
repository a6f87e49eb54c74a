/*
 * Wraps a RhinoReinforcedCrossSection as Grasshopper goo and declares IGH_XmlOutputObject and
 * IGH_IdeaOpenObject. Alongside those declarations it exposes GetXmlString for text output in two
 * formats, plus the Id, Name and UId read-throughs.
 */
using System;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using PrideZa.Plugin;
using VeltaLio.GHGoo.Interfaces;

// ReSharper disable once CheckNamespace
namespace VeltaLio.GHGoo.RcsModels
{
    public class GH_IdeaReinforcedCrossSection : GH_Goo<PrideZa.IOM2Rhino.RhinoObjects.RCS.RhinoReinforcedCrossSection>,
        IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        public GH_IdeaReinforcedCrossSection() : base()
        {
        }

        public GH_IdeaReinforcedCrossSection(PrideZa.IOM2Rhino.RhinoObjects.RCS.RhinoReinforcedCrossSection css) : base(css)
        {
        }

        public GH_IdeaReinforcedCrossSection(GH_IdeaReinforcedCrossSection ghProject) : base(ghProject.Value)
        {
        }

        public override string ToString() => Value.ToString();

        public override IGH_Goo Duplicate() => new GH_IdeaReinforcedCrossSection(this);
        public override bool IsValid => true;
        public override string TypeDescription => "IdeaReinforcedCrossSection";
        public override string TypeName => "IdeaStatiCaCrossSection";
        public override bool Read(GH_IReader reader) => false;

        public override bool Write(GH_IWriter writer) => true;

        /// <summary>
        /// The Json flag picks the output: true returns Value.DeserializeJson(), and false, the
        /// default, returns Value.DeserializeXML().
        /// </summary>
        public string GetXmlString(bool Json = false)
        {
            if (Json)
            {
                return Value.DeserializeJson();
            }
            return Value.DeserializeXML();
        }

        /// <summary>
        /// These read Value without a null guard, so they need a wrapper built with a non-null
        /// cross-section.
        /// </summary>
        public int Id => Value.Id;
        public string Name => Value.Name;
        /// <summary>
        /// Guid.ToString() uses the default "D" format, which is 36 characters of hyphen-separated
        /// hex digits.
        /// </summary>
        public string UId => Value.Guid.ToString();
    }
}

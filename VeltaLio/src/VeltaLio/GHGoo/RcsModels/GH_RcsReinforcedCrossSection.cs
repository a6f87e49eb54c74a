/*
 * Wraps an RcsReinforcedCrossSection as Grasshopper goo, exposing its id, name and cross-section
 * id as read-only properties. Numbers fall back to -1 and text to "Unknown" when nothing is
 * wrapped.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.Api.RCS.Model;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels
{
    public class GH_RcsReinforcedCrossSection : GH_Goo<RcsReinforcedCrossSection>
    {
        public override bool IsValid
        {
            get
            {
                return Value != null;
            }
        }

        public override string TypeName
        {
            get
            {
                return "Rcs Reinforced Cross Section";
            }
        }

        public override string TypeDescription
        {
            get { return "Represents a Rcs Reinforced Cross Section"; }
        }

        public GH_RcsReinforcedCrossSection() : base() { }

        public GH_RcsReinforcedCrossSection(RcsReinforcedCrossSection css) : base(css) { }

        /// <summary>
        /// Wraps the same instance as the given goo rather than a copy; a separate object comes
        /// only from Duplicate.
        /// </summary>
        public GH_RcsReinforcedCrossSection(GH_RcsReinforcedCrossSection ghProject) : base(ghProject.Value) { }

        public override IGH_Goo Duplicate() => new GH_RcsReinforcedCrossSection(DeepCopyHelper.DeepCopyJson<RcsReinforcedCrossSection>(Value));

        /// <summary>
        /// An empty wrapper prints "Rcs Reinforced Cross Section ()" because the null id
        /// interpolates as nothing.
        /// </summary>
        public override string ToString() => $"Rcs Reinforced Cross Section ({Value?.Id})";

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        [GHProperty(false)]
        public int Id
        {
            // -1 marks an empty wrapper, so an id of -1 means nothing is wrapped and should not be
            // looked up.
            get { return Value?.Id ?? -1; }
        }

        [GHProperty(false)]
        public string Name
        {
            get { return Value?.Name ?? "Unknown"; }
        }

        [GHProperty(false)]
        public int CrossSectionId
        {
            // Uses the same -1 fallback as Id when nothing is wrapped.
            get { return Value?.CrossSectionId ?? -1; }
        }

    }
}

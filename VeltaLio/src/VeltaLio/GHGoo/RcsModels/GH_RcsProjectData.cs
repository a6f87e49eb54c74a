/*
 * Wraps an RcsProjectData as Grasshopper goo and exposes its descriptive fields as read-only
 * properties. When no data is wrapped, or a field is null, each property falls back to a fixed
 * value instead of null: "Unknown" for text, DateTime.MinValue for the creation date and false for
 * the fire check. Callers therefore never need a null check, but they cannot tell a missing value
 * from a real one equal to the fallback.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.Api.RCS.Model;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels
{
    public class GH_RcsProjectData : GH_Goo<RcsProjectData>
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
                return "Rcs Project Data";
            }
        }

        public override string TypeDescription
        {
            get { return "Represents a Rcs Project Data"; }
        }

        public GH_RcsProjectData() : base() { }

        public GH_RcsProjectData(RcsProjectData projectData) : base(projectData) { }

        public GH_RcsProjectData(GH_RcsProjectData projectData) : base(projectData) { }

        public override IGH_Goo Duplicate() => new GH_RcsProjectData(DeepCopyHelper.DeepCopyJson<RcsProjectData>(Value));

        /// <summary>
        /// With no data wrapped the name part is empty, giving "Rcs Project Data ()"; ProjectName
        /// below would instead give "Unknown".
        /// </summary>
        public override string ToString() => $"Rcs Project Data ({Value?.ProjectName})";

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        [GHProperty(false)]
        public string ProjectName
        {
            // Falls back to "Unknown" when either the wrapper or the name is null; the other text
            // properties below follow the same rule.
            get { return Value?.ProjectName ?? "Unknown"; }
        }

        [GHProperty(false)]
        public DateTime DateOfCreate
        {
            // DateTime.MinValue stands for "no data wrapped", so code that compares dates should
            // treat it apart from real creation dates.
            get { return Value?.DateOfCreate ?? DateTime.MinValue; }
        }

        [GHProperty(false)]
        public string Description
        {
            get { return Value?.Description ?? "Unknown"; }
        }

        [GHProperty(false)]
        public string Author
        {
            get { return Value?.Author ?? "Unknown"; }
        }

        [GHProperty(false)]
        public string Code
        {
            get { return Value?.Code ?? "Unknown"; }
        }

        [GHProperty(false)]
        public string ProjectNo
        {
            get { return Value?.ProjectNo ?? "Unknown"; }
        }

        [GHProperty(false)]
        public string TypeBridge
        {
            get { return Value?.TypeBridge ?? "Unknown"; }
        }

        [GHProperty(false)]
        public string TypeOfStructure
        {
            get { return Value?.TypeOfStructure ?? "Unknown"; }
        }

        [GHProperty(false)]
        public bool FireResistanceCheck
        {
            // Returns false when nothing is wrapped, the same as a project whose check is really
            // off.
            get { return Value?.FireResistanceCheck ?? false; }
        }
    }
}

/*
 * Wraps a NonConformity as Grasshopper goo and exposes its Guid and Severity as GHProperty-tagged
 * properties. Duplicate wraps the DeepCopyHelper.DeepCopyJson result for Value, and every getter
 * copes with a null Value.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Message;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels
{
    public class GH_NonConformity : GH_Goo<NonConformity>
    {
        public override bool IsValid => Value != null;

        public override string TypeName => "Non Conformity";

        public override string TypeDescription => "Represents a Non Conformity";

        public GH_NonConformity() : base()
        {
        }

        public GH_NonConformity(NonConformity ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed)
        {
        }

        public GH_NonConformity(GH_NonConformity ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed.Value)
        {
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_NonConformity(DeepCopyHelper.DeepCopyJson(Value));
        }

        public override string ToString()
        {
            // With a null Value this prints "Non Conformity ()". Otherwise the Guid appears in its
            // default hyphenated form.
            return $"Non Conformity ({Value?.Guid})";
        }

        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            return true;
        }

        /// <summary>
        /// Returns Guid.Empty when Value is null, so that value marks a missing wrapped object.
        /// </summary>
        [GHProperty]
        public Guid Guid => Value?.Guid ?? Guid.Empty;
        
        /// <summary>
        /// A null Value reads as the type's default, the same as an object whose Severity holds
        /// that default.
        /// </summary>
        [GHProperty]
        public NonConformitySeverity Severity => Value?.Severity ?? default(NonConformitySeverity);
    }
}

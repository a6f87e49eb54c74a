/*
 * Wraps seven check result types as Grasshopper goo: buckling, anchor, bolt, concrete block,
 * plate, summary and weld results. Each wrapper exposes the result's members as properties that
 * read through to Value and write into Value on set. When Value is null the getters fall back to
 * defaults: -1 for ids and load case ids, 0 for numbers, false for flags, and null for strings and
 * lists. Duplicate in each class wraps the result of DeepCopyHelper.DeepCopyOfDataContract on
 * Value, while the wrapper-taking constructor reuses the other wrapper's Value object.
 */
using System.Collections.Generic;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using SyneLin.OpenModel.Connection;
using RenviVel.Grasshopper.GHGoo.GHProperties;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Wrrapper for BucklingRes
    /// </summary>
    public class GH_BucklingRes : GH_Goo<BucklingRes>
    {
        [GHProperty(true, "")]
        public int LoadCaseId
        {
            get
            {
                // Returns -1 when Value is null, which is how the parameterless constructor leaves
                // it.
                return Value?.LoadCaseId ?? -1;
            }
            set
            {
                // Setters here and in the other result wrappers write into Value and need it to be
                // non-null.
                Value.LoadCaseId = value;
            }
        }

        [GHProperty(true, "")]
        public int Shape
        {
            get
            {
                // Shape falls back to 0, not to -1 as LoadCaseId does, and Factor also reads 0
                // without a Value.
                return Value?.Shape ?? 0;
            }
            set
            {
                Value.Shape = value;
            }
        }

        [GHProperty(true, "")]
        public double Factor
        {
            get
            {
                return Value?.Factor ?? 0;
            }
            set
            {
                Value.Factor = value;
            }
        }

        /// <summary>
        /// Reports valid even when Value is null, and the same holds for every wrapper in this
        /// file.
        /// </summary>
        public override bool IsValid => true;
        public override string TypeDescription => "Buckling Result";
        public override string TypeName => "Buckling Result";

        public GH_BucklingRes()
        {
        }

        public GH_BucklingRes(BucklingRes bucklingRes) : base(bucklingRes)
        {
        }

        /// <summary>
        /// Throws NullReferenceException when given a null wrapper, because bucklingRes.Value is
        /// read before the base constructor runs.
        /// </summary>
        public GH_BucklingRes(GH_BucklingRes bucklingRes) : base(bucklingRes.Value)
        {
        }

        /// <summary>
        /// A null Value yields an empty string here, whereas the other wrappers in this file call
        /// Value.ToString() directly and need Value to be set.
        /// </summary>
        public override string ToString() => Value?.ToString() ?? string.Empty;

        /// <summary>
        /// Builds the copy from DeepCopyHelper.DeepCopyOfDataContract&lt;BucklingRes&gt; on Value
        /// and wraps it with the BucklingRes constructor.
        /// </summary>
        public override IGH_Goo Duplicate() => new GH_BucklingRes(DeepCopyHelper.DeepCopyOfDataContract<BucklingRes>(this.Value));

        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            return true;
        }
    }

    /// <summary>
    /// Wrrapper for CheckResAnchor
    /// </summary>
    public class GH_CheckResAnchor : GH_Goo<CheckResAnchor>
    {
        /// <summary>
        /// Name passes null through when Value is null instead of substituting a text default.
        /// </summary>
        [GHProperty(true, "")]
        public string Name
        {
            get
            {
                return Value?.Name;
            }
            set
            {
                Value.Name = value;
            }
        }

        [GHProperty(true, "")]
        public double UnityCheck
        {
            get
            {
                // UnityCheck reads 0 without a Value, so from this property alone a wrapper with
                // no Value can't be told apart from a result whose unity check is 0.
                return Value?.UnityCheck ?? 0;
            }
            set
            {
                Value.UnityCheck = value;
            }
        }

        [GHProperty(true, "")]
        public bool CheckStatus
        {
            get
            {
                return Value?.CheckStatus ?? false;
            }
            set
            {
                Value.CheckStatus = value;
            }
        }

        [GHProperty(true, "")]
        public int LoadCaseId
        {
            get
            {
                return Value?.LoadCaseId ?? -1;
            }
            set
            {
                Value.LoadCaseId = value;
            }
        }

        public override bool IsValid => true;
        public override string TypeDescription => "Check Result Anchor";
        public override string TypeName => "Check Result Anchor";

        public GH_CheckResAnchor()
        {
        }

        /// <summary>
        /// Keeps the given CheckResAnchor as Value. If null is passed, the getters return their
        /// defaults, but ToString still needs a Value.
        /// </summary>
        public GH_CheckResAnchor(CheckResAnchor checkResAnchor) : base(checkResAnchor)
        {
        }

        public GH_CheckResAnchor(GH_CheckResAnchor checkResAnchor) : base(checkResAnchor.Value)
        {
        }

        /// <summary>
        /// Needs a non-null Value, unlike the property getters above.
        /// </summary>
        public override string ToString() => Value.ToString();

        public override IGH_Goo Duplicate() => new GH_CheckResAnchor(DeepCopyHelper.DeepCopyOfDataContract<CheckResAnchor>(this.Value));

        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            return true;
        }
    }

    /// <summary>
    /// Wrrapper for CheckResBolt
    /// </summary>
    public class GH_CheckResBolt : GH_Goo<CheckResBolt>
    {
        /// <summary>
        /// Has the same four properties and null defaults as the anchor wrapper: Name, UnityCheck,
        /// CheckStatus and LoadCaseId.
        /// </summary>
        [GHProperty(true, "")]
        public string Name
        {
            get
            {
                return Value?.Name;
            }
            set
            {
                Value.Name = value;
            }
        }

        [GHProperty(true, "")]
        public double UnityCheck
        {
            get
            {
                return Value?.UnityCheck ?? 0;
            }
            set
            {
                Value.UnityCheck = value;
            }
        }

        [GHProperty(true, "")]
        public bool CheckStatus
        {
            get
            {
                return Value?.CheckStatus ?? false;
            }
            set
            {
                Value.CheckStatus = value;
            }
        }

        [GHProperty(true, "")]
        public int LoadCaseId
        {
            get
            {
                // Example: after the parameterless constructor, LoadCaseId reads -1, UnityCheck 0,
                // CheckStatus false and Name null. Assigning LoadCaseId = 3 then fails until a
                // CheckResBolt has been supplied through the other constructor.
                return Value?.LoadCaseId ?? -1;
            }
            set
            {
                Value.LoadCaseId = value;
            }
        }

        public override bool IsValid => true;
        public override string TypeDescription => "Check Result Bolt";
        public override string TypeName => "Check Result Bolt";

        public GH_CheckResBolt()
        {
        }

        public GH_CheckResBolt(CheckResBolt checkResBolt) : base(checkResBolt)
        {
        }

        /// <summary>
        /// Throws on a null argument, because checkResBolt.Value is read before the base
        /// constructor runs.
        /// </summary>
        public GH_CheckResBolt(GH_CheckResBolt checkResBolt) : base(checkResBolt.Value)
        {
        }

        /// <summary>
        /// Needs a non-null Value, which a bolt wrapper built with the parameterless constructor
        /// does not have.
        /// </summary>
        public override string ToString() => Value.ToString();

        public override IGH_Goo Duplicate() => new GH_CheckResBolt(DeepCopyHelper.DeepCopyOfDataContract<CheckResBolt>(this.Value));

        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            return true;
        }
    }

    /// <summary>
    /// Wrrapper for CheckResConcreteBlock
    /// </summary>
    public class GH_CheckResConcreteBlock : GH_Goo<CheckResConcreteBlock>
    {
        /// <summary>
        /// Has the same four properties and null defaults as the anchor and bolt wrappers.
        /// </summary>
        [GHProperty(true, "")]
        public string Name
        {
            get
            {
                return Value?.Name;
            }
            set
            {
                Value.Name = value;
            }
        }

        [GHProperty(true, "")]
        public double UnityCheck
        {
            get
            {
                return Value?.UnityCheck ?? 0;
            }
            set
            {
                Value.UnityCheck = value;
            }
        }

        [GHProperty(true, "")]
        public bool CheckStatus
        {
            get
            {
                return Value?.CheckStatus ?? false;
            }
            set
            {
                Value.CheckStatus = value;
            }
        }

        [GHProperty(true, "")]
        public int LoadCaseId
        {
            get
            {
                return Value?.LoadCaseId ?? -1;
            }
            set
            {
                // Writes into the wrapped CheckResConcreteBlock, so the change is visible to every
                // wrapper that shares it, such as one made with the wrapper-taking constructor.
                Value.LoadCaseId = value;
            }
        }

        public override bool IsValid => true;
        public override string TypeDescription => "Check Result Concrete Block";
        public override string TypeName => "Check Result Concrete Block";

        public GH_CheckResConcreteBlock()
        {
        }

        /// <summary>
        /// Stores the given CheckResConcreteBlock itself as Value, so edits made through the
        /// setters reach the caller's object.
        /// </summary>
        public GH_CheckResConcreteBlock(CheckResConcreteBlock checkResConcreteBlock) : base(checkResConcreteBlock)
        {
        }

        public GH_CheckResConcreteBlock(GH_CheckResConcreteBlock checkResConcreteBlock) : base(checkResConcreteBlock.Value)
        {
        }

        public override string ToString() => Value.ToString();

        public override IGH_Goo Duplicate() => new GH_CheckResConcreteBlock(DeepCopyHelper.DeepCopyOfDataContract<CheckResConcreteBlock>(this.Value));

        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            return true;
        }
    }

    /// <summary>
    /// Wrrapper for CheckResPlate
    /// </summary>
    public class GH_CheckResPlate : GH_Goo<CheckResPlate>
    {
        /// <summary>
        /// Unlike the anchor, bolt and concrete block wrappers, this one has no UnityCheck. The
        /// plate result is exposed through MaxStrain, MaxStress and an Items list instead.
        /// </summary>
        [GHProperty(true, "")]
        public string Name
        {
            get
            {
                return Value?.Name;
            }
            set
            {
                Value.Name = value;
            }
        }

        [GHProperty(true, "")]
        public bool CheckStatus
        {
            get
            {
                return Value?.CheckStatus ?? false;
            }
            set
            {
                Value.CheckStatus = value;
            }
        }

        [GHProperty(true, "")]
        public int LoadCaseId
        {
            get
            {
                return Value?.LoadCaseId ?? -1;
            }
            set
            {
                Value.LoadCaseId = value;
            }
        }

        [GHProperty(true, "")]
        public double MaxStrain
        {
            get
            {
                // MaxStrain and MaxStress read 0 without a Value.
                return Value?.MaxStrain ?? 0;
            }
            set
            {
                Value.MaxStrain = value;
            }
        }

        [GHProperty(true, "")]
        public double MaxStress
        {
            get
            {
                return Value?.MaxStress ?? 0;
            }
            set
            {
                Value.MaxStress = value;
            }
        }

        [GHProperty(true, "")]
        public List<int> Items
        {
            get
            {
                // Returns the list held by Value, not a copy, so adding to it changes the wrapped
                // result. Without a Value it returns null, not an empty list.
                return Value?.Items;
            }
            set
            {
                // Stores the given list reference in Value, so later changes to the caller's list
                // carry into the result.
                Value.Items = value;
            }
        }

        public override bool IsValid => true;
        public override string TypeDescription => "Check Result Plate";
        public override string TypeName => "Check Result Plate";

        public GH_CheckResPlate()
        {
        }

        public GH_CheckResPlate(CheckResPlate checkResPlate) : base(checkResPlate)
        {
        }

        public GH_CheckResPlate(GH_CheckResPlate checkResPlate) : base(checkResPlate.Value)
        {
        }

        /// <summary>
        /// Needs a non-null Value, as in every wrapper here except GH_BucklingRes.
        /// </summary>
        public override string ToString() => Value.ToString();

        public override IGH_Goo Duplicate() => new GH_CheckResPlate(DeepCopyHelper.DeepCopyOfDataContract<CheckResPlate>(this.Value));

        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            return true;
        }
    }

    /// <summary>
    /// Wrrapper for CheckResSummary
    /// </summary>
    public class GH_CheckResSummary : GH_Goo<CheckResSummary>
    {
        /// <summary>
        /// Carries CheckValue in place of UnityCheck, and adds UnityCheckMessage and Skipped to the
        /// shared Name, CheckStatus and LoadCaseId.
        /// </summary>
        [GHProperty(true, "")]
        public string Name
        {
            get
            {
                return Value?.Name;
            }
            set
            {
                Value.Name = value;
            }
        }

        [GHProperty(true, "")]
        public double CheckValue
        {
            get
            {
                // CheckValue falls back to 0 when Value is null, like UnityCheck in the other
                // wrappers.
                return Value?.CheckValue ?? 0;
            }
            set
            {
                Value.CheckValue = value;
            }
        }

        [GHProperty(true, "")]
        public bool CheckStatus
        {
            get
            {
                return Value?.CheckStatus ?? false;
            }
            set
            {
                Value.CheckStatus = value;
            }
        }

        [GHProperty(true, "")]
        public int LoadCaseId
        {
            get
            {
                return Value?.LoadCaseId ?? -1;
            }
            set
            {
                Value.LoadCaseId = value;
            }
        }

        [GHProperty(true, "")]
        public string UnityCheckMessage
        {
            get
            {
                // Null when Value is null, like Name.
                return Value?.UnityCheckMessage;
            }
            set
            {
                Value.UnityCheckMessage = value;
            }
        }

        [GHProperty(true, "")]
        public bool Skipped
        {
            get
            {
                // Reads false without a Value, so here a wrapper with no Value can't be told apart
                // from a result that was not skipped.
                return Value?.Skipped ?? false;
            }
            set
            {
                Value.Skipped = value;
            }
        }

        public override bool IsValid => true;
        public override string TypeDescription => "Check Result Summary";
        public override string TypeName => "Check Result Summary";

        public GH_CheckResSummary()
        {
        }

        public GH_CheckResSummary(CheckResSummary checkResSummary) : base(checkResSummary)
        {
        }

        public GH_CheckResSummary(GH_CheckResSummary checkResSummary) : base(checkResSummary.Value)
        {
        }

        public override string ToString() => Value.ToString();

        public override IGH_Goo Duplicate() => new GH_CheckResSummary(DeepCopyHelper.DeepCopyOfDataContract<CheckResSummary>(this.Value));

        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            return true;
        }
    }

    /// <summary>
    /// Wrrapper for CheckResWeld
    /// </summary>
    public class GH_CheckResWeld : GH_Goo<CheckResWeld>
    {
        /// <summary>
        /// Holds both Id and LoadCaseId, each defaulting to -1 when Value is null, next to the
        /// Name, UnityCheck, CheckStatus and Items members seen in the other wrappers.
        /// </summary>
        [GHProperty(true, "")]
        public string Name
        {
            get
            {
                return Value?.Name;
            }
            set
            {
                Value.Name = value;
            }
        }

        [GHProperty(true, "")]
        public int Id
        {
            get
            {
                // Example: new GH_CheckResWeld() reads Id -1 and LoadCaseId -1, while new
                // GH_CheckResWeld(res) reads whatever res holds.
                return Value?.Id ?? -1;
            }
            set
            {
                Value.Id = value;
            }
        }

        [GHProperty(true, "")]
        public double UnityCheck
        {
            get
            {
                return Value?.UnityCheck ?? 0;
            }
            set
            {
                Value.UnityCheck = value;
            }
        }

        [GHProperty(true, "")]
        public bool CheckStatus
        {
            get
            {
                return Value?.CheckStatus ?? false;
            }
            set
            {
                Value.CheckStatus = value;
            }
        }

        [GHProperty(true, "")]
        public int LoadCaseId
        {
            get
            {
                return Value?.LoadCaseId ?? -1;
            }
            set
            {
                Value.LoadCaseId = value;
            }
        }

        [GHProperty(true, "")]
        public List<int> Items
        {
            get
            {
                // Works as in the plate wrapper: the returned list is Value's own list, and a null
                // Value gives null.
                return Value?.Items;
            }
            set
            {
                // Assigning null here stores null in Value.Items, and the getter then returns it
                // as is.
                Value.Items = value;
            }
        }

        public override bool IsValid => true;
        public override string TypeDescription => "Check Result Weld";
        public override string TypeName => "Check Result Weld";

        public GH_CheckResWeld()
        {
        }

        public GH_CheckResWeld(CheckResWeld checkResWeld) : base(checkResWeld)
        {
        }

        public GH_CheckResWeld(GH_CheckResWeld checkResWeld) : base(checkResWeld.Value)
        {
        }

        public override string ToString() => Value.ToString();

        /// <summary>
        /// DeepCopyOfDataContract is called with CheckResWeld as its type argument, matching the
        /// wrapped type. The other wrappers pass their own type in the same way.
        /// </summary>
        public override IGH_Goo Duplicate() => new GH_CheckResWeld(DeepCopyHelper.DeepCopyOfDataContract<CheckResWeld>(this.Value));

        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            return true;
        }
    }
}

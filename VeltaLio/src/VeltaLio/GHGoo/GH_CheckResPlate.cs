/*
 * Wraps a CheckResPlate as goo and exposes its name, status, load case id, maximum strain and
 * stress, and its list of item ids. When Value is null, the getters fall back to null for name and
 * items, -1 for the load case, and 0 or false otherwise. The setters write straight into Value.
 */
using System.Collections.Generic;
using Grasshopper;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using Rhino.Geometry;

using SyneLin.OpenModel.Connection;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo
{
    public class GH_CheckResPlate : GH_Goo<CheckResPlate>
    {
        [GHProperty(true)]
        public string Name
        {
            get => Value?.Name;
            set => Value.Name = value;
        }

        [GHProperty(true)]
        public bool CheckStatus
        {
            get => Value?.CheckStatus ?? false;
            set => Value.CheckStatus = value;
        }

        [GHProperty(true)]
        public int LoadCaseId
        {
            get => Value?.LoadCaseId ?? -1;
            set => Value.LoadCaseId = value;
        }

        [GHProperty(true)]
        public double MaxStrain
        {
            get => Value?.MaxStrain ?? 0;
            set => Value.MaxStrain = value;
        }

        [GHProperty(true)]
        public double MaxStress
        {
            get => Value?.MaxStress ?? 0;
            set => Value.MaxStress = value;
        }

        [GHProperty(true)]
        public List<int> Items
        {
            // Returns the wrapped object's own List<int>, not a copy. Adding to or removing from
            // the returned list changes the wrapped result. The result is null when Value is null.
            get => Value?.Items;
            // Stores the caller's list reference itself, so later edits the caller makes to that
            // list show up in the wrapped result.
            set => Value.Items = value;
        }

        public override bool IsValid => true;

        public override string TypeDescription => "Check Result Plate";

        public override string TypeName => "Check Result Plate";

        public GH_CheckResPlate()
            : base()
        {

        }

        public GH_CheckResPlate(CheckResPlate checkResPlate)
            : base(checkResPlate)
        {

        }

        public GH_CheckResPlate(GH_CheckResPlate checkResPlate)
            : base(checkResPlate.Value)
        {

        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            // Copies through DeepCopyHelper.DeepCopyOfDataContract; the copy constructor, by
            // contrast, shares the Value reference.
            return new GH_CheckResPlate(DeepCopyHelper.DeepCopyOfDataContract(Value));
        }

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

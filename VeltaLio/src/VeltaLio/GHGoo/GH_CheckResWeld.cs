/*
 * Wraps a CheckResWeld as Grasshopper goo, exposing its name, id, unity check, status, load case
 * id and item id list. Each getter returns a fallback when Value is null. Each setter writes into
 * Value directly, which therefore must already hold a weld result.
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
    public class GH_CheckResWeld : GH_Goo<CheckResWeld>
    {
        [GHProperty(true)]
        public string Name
        {
            get => Value?.Name;
            set => Value.Name = value;
        }

        [GHProperty(true)]
        public int Id
        {
            // Shares the -1 fallback with LoadCaseId, so an empty wrapper does not read as id 0.
            get => Value?.Id ?? -1;
            set => Value.Id = value;
        }

        [GHProperty(true)]
        public double UnityCheck
        {
            get => Value?.UnityCheck ?? 0;
            set => Value.UnityCheck = value;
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
        public List<int> Items
        {
            // Gives out the wrapped list itself, so changes made through the returned list alter
            // the weld result. When Value is null this is null.
            get => Value?.Items;
            // Keeps the assigned list by reference; the caller and the weld result then share one
            // list.
            set => Value.Items = value;
        }

        public override bool IsValid => true;

        public override string TypeDescription => "Check Result Weld";

        public override string TypeName => "Check Result Weld";

        public GH_CheckResWeld()
            : base()
        {

        }

        public GH_CheckResWeld(CheckResWeld checkResWeld)
            : base(checkResWeld)
        {

        }

        public GH_CheckResWeld(GH_CheckResWeld checkResWeld)
            : base(checkResWeld.Value)
        {

        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            // Duplicates via DeepCopyHelper.DeepCopyOfDataContract, while the copy constructor
            // only shares the Value reference.
            return new GH_CheckResWeld(DeepCopyHelper.DeepCopyOfDataContract(Value));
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

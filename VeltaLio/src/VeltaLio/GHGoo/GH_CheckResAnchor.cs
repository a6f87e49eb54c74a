/*
 * Wraps a CheckResAnchor as Grasshopper goo, surfacing its name, unity check, pass status and load
 * case id as properties bound to the wrapped object. Each getter tolerates a null Value by
 * returning a fallback. Each setter assigns straight into Value, so values can be set only once an
 * object is wrapped.
 */
using Grasshopper;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using Rhino.Geometry;

using SyneLin.OpenModel.Connection;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo
{
    public class GH_CheckResAnchor : GH_Goo<CheckResAnchor>
    {
        [GHProperty(true)]
        public string Name
        {
            // Has no fallback, so an empty wrapper yields a null name rather than an empty string.
            get => Value?.Name;
            set => Value.Name = value;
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
            // The -1 fallback keeps an empty wrapper apart from a real load case 0, unlike the
            // numeric getters above, which fall back to 0.
            get => Value?.LoadCaseId ?? -1;
            set => Value.LoadCaseId = value;
        }

        public override bool IsValid => true;

        public override string TypeDescription => "Check Result Anchor";

        public override string TypeName => "Check Result Anchor";

        public GH_CheckResAnchor()
            : base()
        {

        }

        public GH_CheckResAnchor(CheckResAnchor checkResAnchor)
            : base(checkResAnchor)
        {

        }

        public GH_CheckResAnchor(GH_CheckResAnchor checkResAnchor)
            : base(checkResAnchor.Value)
        {

        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            // Wraps whatever DeepCopyHelper.DeepCopyOfDataContract returns for Value, whereas the
            // copy constructor shares the same Value reference.
            return new GH_CheckResAnchor(DeepCopyHelper.DeepCopyOfDataContract(Value));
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

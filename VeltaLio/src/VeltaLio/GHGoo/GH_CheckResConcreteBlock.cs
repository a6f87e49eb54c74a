/*
 * Wraps a CheckResConcreteBlock as Grasshopper goo so its name, unity check, status and load case
 * id can be read and set as properties on the wrapper. Reads go through the null-conditional
 * operator and fall back when nothing is wrapped. Writes assign into Value directly and so rely on
 * Value being set.
 */
using Grasshopper;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using Rhino.Geometry;

using SyneLin.OpenModel.Connection;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo
{
    public class GH_CheckResConcreteBlock : GH_Goo<CheckResConcreteBlock>
    {
        [GHProperty(true)]
        public string Name
        {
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
            // The -1 fallback is distinct from the 0 and false used by the other getters, so an
            // empty wrapper does not look like load case 0.
            get => Value?.LoadCaseId ?? -1;
            set => Value.LoadCaseId = value;
        }

        public override bool IsValid => true;

        public override string TypeDescription => "Check Result Concrete Block";

        public override string TypeName => "Check Result Concrete Block";

        public GH_CheckResConcreteBlock()
            : base()
        {

        }

        public GH_CheckResConcreteBlock(CheckResConcreteBlock checkResConcreteBlock)
            : base(checkResConcreteBlock)
        {

        }

        /// <summary>
        /// Reads checkResConcreteBlock.Value, so a null argument throws NullReferenceException. The
        /// new wrapper holds that same object, not a copy.
        /// </summary>
        public GH_CheckResConcreteBlock(GH_CheckResConcreteBlock checkResConcreteBlock)
            : base(checkResConcreteBlock.Value)
        {

        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            // Builds the duplicate from DeepCopyHelper.DeepCopyOfDataContract's result rather than
            // from Value itself, unlike the copy constructor.
            return new GH_CheckResConcreteBlock(DeepCopyHelper.DeepCopyOfDataContract(Value));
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

/*
 * Wraps a ConOperation for Grasshopper and exposes its Id, Name, Active and IsImported as editable
 * properties that read and write the wrapped object directly. Getters fall back to a default when
 * no operation is wrapped. Setters write into Value without a null check, so they need a wrapped
 * operation.
 */
using PrideZa.Api.Connection.Model;

namespace VeltaLio.GHGoo
{
    public class GH_ConOperation : Grasshopper.Kernel.Types.GH_Goo<ConOperation>
    {
        [GHProperty(true)]
        public int Id
        {
            // With no wrapped operation the id reads as -1, not 0.
            get { return Value?.Id ?? -1; }
            set { Value.Id = value; }
        }

        [GHProperty(true)]
        public string Name
        {
            get { return Value?.Name; }
            set { Value.Name = value; }
        }

        [GHProperty(true)]
        public bool Active
        {
            get { return Value?.Active ?? false; }
            set { Value.Active = value; }
        }

        [GHProperty(true)]
        public bool IsImported
        {
            get { return Value?.IsImported ?? false; }
            set { Value.IsImported = value; }
        }

        public override bool IsValid => true;

        public override string TypeDescription => "Connection Operation";

        public override string TypeName => "Connection Operation";

        public GH_ConOperation()
        {
        }

        public GH_ConOperation(ConOperation conOperation) : base(conOperation)
        {
        }

        public GH_ConOperation(GH_ConOperation conOperation) : base(conOperation.Value)
        {
        }

        public override string ToString()
        {
            return Value?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// Wraps the result of DeepCopyHelper.DeepCopyJson on Value rather than Value itself.
        /// </summary>
        public override Grasshopper.Kernel.Types.IGH_Goo Duplicate()
        {
            return new GH_ConOperation(Tools.DeepCopyHelper.DeepCopyJson(Value));
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
    }
}

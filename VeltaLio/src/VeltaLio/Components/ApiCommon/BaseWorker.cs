using Grasshopper.Kernel;

namespace VeltaLio.Components.ApiCommon
{
    /// <summary>
    /// The work of one iteration of an AsyncComponent: it reads the inputs while the component solves, works on
    /// another thread, and sets the outputs when the component solves again after it reported.
    /// </summary>
    public abstract class BaseWorker
    {
        protected BaseWorker(GH_Component parent)
        {
            Parent = parent;
        }

        public GH_Component Parent { get; }

        /// <summary>A new worker of the same kind, with no state, for one iteration.</summary>
        public abstract BaseWorker Duplicate();

        public abstract void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params);

        /// <summary>Does the work, then calls Done, or Cancel with the message the component shows instead of data.</summary>
        public abstract void DoWork(Action Done, Action<string, GH_RuntimeMessageLevel> Cancel);

        public abstract void SetData(IGH_DataAccess DA);
    }
}

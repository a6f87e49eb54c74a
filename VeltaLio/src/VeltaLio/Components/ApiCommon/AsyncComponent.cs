using Grasshopper.Kernel;

namespace VeltaLio.Components.ApiCommon
{
    /// <summary>
    /// A component whose work runs off the solving thread: each iteration hands its inputs to a new copy of
    /// BaseWorker, whose work starts once the solution has read them all. When every worker has reported, the
    /// component solves again and sets the data of the workers that are done, or shows the message of those
    /// that cancelled. A press of its Run button lasts until that run has reported.
    /// </summary>
    public abstract class AsyncComponent : RunBtnComponent
    {
        private readonly object _lock = new object();
        private Run _run, _finished, _setting;

        protected AsyncComponent(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory)
        {
        }

        /// <summary>The worker that each iteration copies.</summary>
        public BaseWorker BaseWorker { get; set; }

        protected override void RegisterInputParams(GH_InputParamManager pManager) => RegisteAdditionalInputParams(pManager);

        protected override void RegisterOutputParams(GH_OutputParamManager pManager) => RegisterAdditionalOutputParams(pManager);

        protected virtual void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
        }

        protected abstract void RegisterAdditionalOutputParams(GH_OutputParamManager pManager);

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            if (DA.Iteration == 0)
            {
                lock (_lock)
                {
                    _setting = _finished;
                    _finished = null;
                    // A new run replaces one still working: what that one reports is dropped.
                    _run = _setting == null ? new Run() : null;
                }
            }

            if (_setting != null)
            {
                if (DA.Iteration < _setting.Workers.Count)
                {
                    var (message, level) = _setting.Reports[DA.Iteration];
                    if (message == null)
                        _setting.Workers[DA.Iteration].SetData(DA);
                    else
                        AddRuntimeMessage(level, message);
                }
                return;
            }

            BaseWorker worker = BaseWorker.Duplicate();
            worker.GetData(DA, Params);
            _run.Workers.Add(worker);
        }

        protected override void AfterSolveInstance()
        {
            if (_setting != null)
            {
                _setting = null;
                return;
            }

            Run run = _run;
            run.Reports = new (string, GH_RuntimeMessageLevel)[run.Workers.Count];
            run.Pending = run.Workers.Count;
            for (int i = 0; i < run.Workers.Count; i++)
            {
                int index = i;
                Task.Run(() => run.Workers[index].DoWork(
                    () => Report(run, index, null, GH_RuntimeMessageLevel.Blank),
                    (message, level) => Report(run, index, message ?? string.Empty, level)));
            }
        }

        private void Report(Run run, int index, string message, GH_RuntimeMessageLevel level)
        {
            lock (_lock)
            {
                if (run != _run)
                    return;
                run.Reports[index] = (message, level);
                if (--run.Pending > 0)
                    return;
                _finished = run;
            }

            base.AfterSolveInstance();
            OnPingDocument()?.ScheduleSolution(1, document => ExpireSolution(false));
        }

        private class Run
        {
            public readonly List<BaseWorker> Workers = new List<BaseWorker>();
            public (string Message, GH_RuntimeMessageLevel Level)[] Reports;
            public int Pending;
        }
    }
}

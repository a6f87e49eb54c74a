// Stand-in for the CAD host's definition document (Grasshopper.Kernel.GH_Document): it holds the
// components, whose inputs are wired to other components' outputs, and solves the out-of-date ones
// in order, each after the components upstream of it. There is no UI thread here: a solution asked
// for from another thread, or scheduled, runs on that thread (or the thread pool) under the
// document's lock.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Grasshopper.Kernel
{
    public class GH_Document
    {
        public delegate void GH_ScheduleDelegate(GH_Document doc);

        private readonly List<GH_Component> _objects = new List<GH_Component>();
        private readonly List<GH_ScheduleDelegate> _scheduled = new List<GH_ScheduleDelegate>();
        private bool _solving, _again, _timer;

        internal object SyncRoot { get; } = new object();

        public IReadOnlyList<GH_Component> Objects => _objects;

        /// <summary>The file the document was saved to; null before.</summary>
        public string FilePath { get; set; }

        /// <summary>Raised after each solution, before another can start (the host raises it on its one UI thread).</summary>
        public event EventHandler SolutionEnd;

        public void AddObject(GH_Component component)
        {
            lock (SyncRoot)
            {
                component.Document = this;
                _objects.Add(component);
            }
        }

        /// <summary>
        /// Solves every out-of-date component (all of them with expireAllObjects). A solution asked
        /// for while one runs is done right after it.
        /// </summary>
        public void NewSolution(bool expireAllObjects)
        {
            lock (SyncRoot)
            {
                if (expireAllObjects) _objects.ForEach(o => o.ExpireSolution(false));
                if (_solving) { _again = true; return; }
                _solving = true;
                try
                {
                    do
                    {
                        _again = false;
                        var done = new HashSet<GH_Component>();
                        foreach (var component in _objects.ToList()) Solve(component, done);
                    } while (_again);
                }
                finally { _solving = false; }
                SolutionEnd?.Invoke(this, EventArgs.Empty);
            }
        }

        private void Solve(GH_Component component, HashSet<GH_Component> done)
        {
            if (!done.Add(component)) return;
            foreach (var upstream in component.Params.Input.SelectMany(p => p.Sources).OfType<GH_Param>().Select(p => p.Owner))
                if (upstream != null && upstream.Document == this) Solve(upstream, done);
            if (component.Expired) component.Solve();
        }

        /// <summary>
        /// After the delay (in milliseconds), calls the callback and then solves. Callbacks
        /// scheduled before that runs share its solution.
        /// </summary>
        public void ScheduleSolution(int delay, GH_ScheduleDelegate callback)
        {
            lock (SyncRoot)
            {
                _scheduled.Add(callback);
                if (_timer) return;
                _timer = true;
            }
            Task.Delay(Math.Max(0, delay)).ContinueWith(_ =>
            {
                lock (SyncRoot)
                {
                    var callbacks = _scheduled.ToList();
                    _scheduled.Clear();
                    _timer = false;
                    callbacks.ForEach(c => c?.Invoke(this));
                    NewSolution(false);
                }
            });
        }
    }
}

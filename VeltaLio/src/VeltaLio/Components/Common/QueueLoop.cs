/*
 * Hands out the branches of a string tree one per solution, forming a loop driven by the Condition
 * input. A button activation loads every branch into a queue and records a snapshot of the tree.
 * Each later solution dequeues the next list and sends it to Output and StopVal. Iteration ends
 * when Condition turns true (unless All is set), when the tree no longer matches the snapshot, or
 * when the queue runs empty. The fields carry loop state between solutions, and the overridden
 * downstream expiry stops retriggering after the last item.
 */
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel;
using VeltaLio.Components.ApiCommon;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VeltaLio.Components.Common
{
    public class QueueLoop : RunBtnComponent
    {
        /// <summary>
        /// Holds the lists still to be emitted; it is null when no loop is running.
        /// </summary>
        Queue<List<string>> _queue = null;
        /// <summary>
        /// Snapshot of the tree taken at button activation, compared in later solutions to detect
        /// edited inputs.
        /// </summary>
        List<List<string>> _previousInput = null;
        /// <summary>
        /// The last dequeued list, emitted again when the loop stops.
        /// </summary>
        List<string> _stopValue = null;
        /// <summary>
        /// Set to false once the last item has been emitted, so the next ExpireDownStreamObjects
        /// call skips expiring downstream objects.
        /// </summary>
        bool _expire = true;
        /// <summary>
        /// True from a reset until the first item or a stop is emitted; feeds the Start output.
        /// </summary>
        bool _isFirstRun = true;

        public QueueLoop()
          : base("Queue Loop", "QL", "Iterate through a list of lists of strings. Each time when the component is triggered, the next list of strings is returned. The iteration stops when the condition is true or when queue is empty.",
                "IDEA StatiCa", "Tools")
        { }
        public override GH_Exposure Exposure => GH_Exposure.secondary;
        protected override System.Drawing.Bitmap Icon => Properties.Resources.IDEALogo_24_gray;

        public override Guid ComponentGuid
        {
            get { return new Guid("5056D457-157B-467D-8E1F-F008492DFA78"); }
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Inputs", "I", "Inputs for iteration. Each item to be iterated must be a list of strings.", GH_ParamAccess.tree);
            pManager.AddBooleanParameter("Condition", "T", "Result of the item to be iterated. If true, the iteration stops, otherwise it continues. Must be always connected because it is used to trigger the component to iterate over the next item.", GH_ParamAccess.item);
            pManager.AddBooleanParameter("All", "A", "Set to true if you want to iterate over all items in the list no matter what inpup is provided for the condition.", GH_ParamAccess.item);
            // Only All is optional; Condition must be connected because its updates trigger each
            // step.
            pManager[2].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Output", "O", "Next list of strings for iteration.", GH_ParamAccess.list);
            pManager.AddGenericParameter("StopVal", "SV", "List of strings for iteration for which the iteration stops.", GH_ParamAccess.list);
            pManager.AddBooleanParameter("Start", "S", "Set to true during the first run of the iteration. Should be used to reset/clear other components because we retrigger the loop.", GH_ParamAccess.item);
        }

        protected override void ExpireDownStreamObjects()
        {
            // && binds before ||, so downstream objects expire when (_expire is set and the queue
            // has items) or the button is active. Otherwise the expiry is skipped once and _expire
            // is re-armed.
            if (_expire && _queue != null && _queue.Count > 0 || ButtonActivate())
            {
                base.ExpireDownStreamObjects();
            }
            else
            {
                _expire = true;
            }
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            bool condition = GetCondition(DA);
            bool all = GetAllFlag(DA);

            // For example, Condition true with All false and no button activation stops the loop;
            // with All true, Condition is ignored and dequeuing continues.
            if (ShouldStopIteration(condition, all))
            {
                StopIteration(DA);
                return;
            }

            var inputObjs = GetInputObjects(DA);
            if (inputObjs == null) return;

            if (ShouldResetQueue(inputObjs))
            {
                // A null queue means a branch held non-string data, so nothing is emitted.
                ResetQueue(inputObjs);
                if (_queue == null) return;
            }

            // This runs after a reset, so on a button activation the snapshot matches and the
            // first item is dequeued in the same solution.
            if (HasInputChanged(inputObjs))
            {
                HandleInputChange();
                return;
            }

            ProcessQueue(DA);
        }

        private bool GetCondition(IGH_DataAccess DA)
        {
            bool condition = false;
            DA.GetData(1, ref condition);
            return condition;
        }

        private bool GetAllFlag(IGH_DataAccess DA)
        {
            bool all = false;
            DA.GetData(2, ref all);
            return all;
        }

        private bool ShouldStopIteration(bool condition, bool all)
        {
            return !ButtonActivate() && condition && !all;
        }

        private void StopIteration(IGH_DataAccess DA)
        {
            // With the queue cleared, later solutions report an empty queue until the button
            // reloads it.
            _queue = null;
            _previousInput = null;

            // Start is true here only when the stop comes before any item was emitted.
            DA.SetDataList(0, _stopValue);
            DA.SetDataList(1, _stopValue);
            DA.SetData(2, _isFirstRun);
            _stopValue = null;
            _isFirstRun = false;
            Message = string.Empty;

            this.AddRuntimeMessage(GH_RuntimeMessageLevel.Blank, "Loop stopped.");
        }

        private GH_Structure<IGH_Goo> GetInputObjects(IGH_DataAccess DA)
        {
            var inputObjs = new GH_Structure<IGH_Goo>();
            if (!DA.GetDataTree(0, out inputObjs))
            {
                this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Input data is not valid.");
                return null;
            }
            return inputObjs;
        }

        private bool ShouldResetQueue(GH_Structure<IGH_Goo> inputObjs)
        {
            return ButtonActivate();
        }

        private void ResetQueue(GH_Structure<IGH_Goo> inputObjs)
        {
            // A branch of other than strings converts to null, after the error: nothing is queued then.
            _previousInput = ConvertStructureToList(inputObjs);
            if (_previousInput.Contains(null)) _previousInput = null;
            _queue = _previousInput == null ? null : new Queue<List<string>>(_previousInput);
            _stopValue = null;
            _isFirstRun = true;
        }

        private bool HasInputChanged(GH_Structure<IGH_Goo> inputObjs)
        {
            // Without a snapshot, no loop is running, so nothing counts as a change.
            return _previousInput != null && !AreStructuresEqual(inputObjs, _previousInput);
        }

        private void HandleInputChange()
        {
            _queue = null;
            _previousInput = null;
            _stopValue = null;
            _isFirstRun = false;
            Message = string.Empty;

            this.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Loop stopped. Inputs changed");
        }

        private void ProcessQueue(IGH_DataAccess DA)
        {
            if (_queue != null && _queue.Count > 0)
            {
                // The dequeued list goes to both list outputs and becomes the value emitted on a
                // later stop.
                var item = _queue.Dequeue();
                _stopValue = item;
                DA.SetDataList(0, item);
                DA.SetDataList(1, item);
                DA.SetData(2, _isFirstRun);

                _isFirstRun = false;
                // With three lists queued, _expire stays true after the first and second items and
                // becomes false after the third.
                _expire = _queue.Count > 0;
                Message = $"Items in queue: {_queue.Count}";
            }
            else
            {
                // A null or empty queue sets no outputs, only the message.
                _expire = true;
                Message = "Queue is empty. All items processed.";
            }
        }

        private List<List<string>> ConvertStructureToList(GH_Structure<IGH_Goo> structure)
        {
            // Produces one list per branch in branch order; a null entry marks a branch that held
            // a non-string item.
            return structure.Branches.Select(branch => ConvertBranchToList(branch)).ToList();
        }

        private List<string> ConvertBranchToList(List<IGH_Goo> branch)
        {
            var list = new List<string>();
            foreach (var item in branch)
            {
                // Only GH_String items are accepted, and an empty branch yields an empty list.
                if (item is GH_String ghString)
                {
                    list.Add(ghString.Value);
                }
                else
                {
                    this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Input data must be of type string.");
                    return null;
                }
            }
            return list;
        }

        private bool AreStructuresEqual(GH_Structure<IGH_Goo> structure, List<List<string>> list)
        {
            // Branch counts, item counts and each value are compared in order; any non-string item
            // counts as a difference.
            if (structure.Branches.Count != list.Count) return false;

            for (int i = 0; i < structure.Branches.Count; i++)
            {
                if (!AreBranchesEqual(structure.Branches[i], list[i])) return false;
            }
            return true;
        }

        private bool AreBranchesEqual(List<IGH_Goo> branch, List<string> list)
        {
            if (branch.Count != list.Count) return false;

            for (int i = 0; i < branch.Count; i++)
            {
                if (branch[i] is GH_String ghString)
                {
                    if (ghString.Value != list[i]) return false;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
    }
}

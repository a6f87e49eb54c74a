using System.Threading.Tasks;

namespace PrideZa.Diagnostics.Checks
{
    // The goal is to make explicit wrappers for Task methods which shouldn't be run on UIThread
    // Naming convention follows method names but adds 'OnNonUiThread' suffix.      
    public static class TaskExtensionWithUiThreadChecks
    {
        #region WaitOnNonUiThread

        /// <summary>
        /// Returns true if the task completed within the timeout; a faulted task throws
        /// AggregateException from Wait.
        /// </summary>
        public static bool WaitOnNonUiThreadWithTimeout(this Task task, int miliseconds)
        {
            bool result = false;

            UIThreadDetection.AssertNotRunningOnTheUIThread($"{nameof(Task)}.{nameof(Task.Wait)}()",
                () => result = task.Wait(miliseconds), false);

            return result;
        }

        /// <summary>
        /// suppressWarning is passed to the UI thread check for callers that knowingly block.
        /// </summary>
        public static void WaitOnNonUiThread(this Task task, bool suppressWarning = false)
        {
            UIThreadDetection.AssertNotRunningOnTheUIThread($"{nameof(Task)}.{nameof(Task.Wait)}()",
                () => task.Wait(), suppressWarning);
        }
        #endregion

        #region WaitForAwaiterResultOnNonUiThread
        /// <summary>
        /// Proposed approach of waiting for Task result without blocking UIThread. This pattern is usually necessary for initialization of application/plugins on `Idle` event.
        /// Should work even if exceptions are thrown inside the task. Unfortunately, this method does not solve opposite problem: when we want to wait for async initialization on
        /// (user) requests. To support also the other need, there is a following helper method: <see cref="SynchronizationContextExtensions.InvokeAndWaitWithoutRecursiveDispatch(SynchronizationContext, System.Action)"/> .
        /// </summary>
        public static void WaitForAwaiterResultOnNonUiThread(this Task task)
        {
            UIThreadDetection.AssertNotRunningOnTheUIThread($"{nameof(Task)}.{nameof(Task.GetAwaiter)}().{nameof(System.Runtime.CompilerServices.TaskAwaiter.GetResult)}()",
                () => task.GetAwaiter().GetResult(), false);
        }

        #endregion

        #region GetResultOnNonUiThread
        /// <summary>
        /// Task.Result wraps a failure in AggregateException; the awaiter variant below rethrows it
        /// unwrapped.
        /// </summary>
        public static TResult GetResultOnNonUiThread<TResult>(this Task<TResult> task, bool suppressWarning = false)
        {
            TResult result = default;

            UIThreadDetection.AssertNotRunningOnTheUIThread($"{nameof(Task)}.{nameof(Task<TResult>.Result)}",
                () => result = task.Result, suppressWarning);

            return result;
        }

        public static TResult GetResultFromAwaiterOnNonUiThread<TResult>(this Task<TResult> task)
        {
            TResult result = default;

            UIThreadDetection.AssertNotRunningOnTheUIThread($"{nameof(Task)}.{nameof(Task.GetAwaiter)}().{nameof(System.Runtime.CompilerServices.TaskAwaiter.GetResult)}<>()",
                () => result = task.GetAwaiter().GetResult(), false);

            return result;
        }
        #endregion
    }
}

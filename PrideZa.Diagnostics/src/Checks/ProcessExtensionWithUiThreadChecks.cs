using System.Diagnostics;

namespace PrideZa.Diagnostics.Checks
{
    // The goal is to make explicit wrappers for process methods which shouldn't be run on UIThread
    // Naming convention follows method names but adds 'OnNonUiThread' suffix.      
    public static class ProcessExtensionWithUiThreadChecks
    {
        public static void WaitForExitOnNonUiThread(this Process process)
        {
            // The label names the blocked call in the UI thread assertion; false means the warning
            // is not suppressed.
            UIThreadDetection.AssertNotRunningOnTheUIThread(
                $"{nameof(Process)}.{nameof(Process.WaitForExit)}()",
                () => process.WaitForExit(), false);
        }

        /// <summary>
        /// Returns what WaitForExit(int) returned: true if the process exited within the given
        /// milliseconds.
        /// </summary>
        public static bool WaitForExitOnNonUiThread(this Process process, int milliseconds)
        {
            bool result = false;

            UIThreadDetection.AssertNotRunningOnTheUIThread($"{nameof(Process)}.{nameof(Process.WaitForExit)}(int)",
                () => result = process.WaitForExit(milliseconds), false);

            return result;
        }
    }
}

using System;
using System.Threading.Tasks;

namespace PrideZa.Diagnostics.Internal
{
    /// <summary>
    /// Reports operation performance telemetry.
    /// </summary>
    public interface IIdeaPerformanceReporter
    {
        /// <summary>
        /// Records the duration of an operation.
        /// </summary>
        /// <param name="operationNamespace">Namespace of the operation.</param>
        /// <param name="performanceId">ID of the performance graph.</param>
        /// <param name="duration">Duration of the operation.</param>
        /// <returns>Async task.</returns>
        Task ReportOperationDurationAsync(string operationNamespace, string performanceId, TimeSpan duration);

        /// <summary>
        /// Records a failed operation occurrence.
        /// </summary>
        /// <param name="operationNamespace">Namespace of the operation.</param>
        /// <param name="performanceId">ID of the performance graph.</param>
        /// <returns>Async task.</returns>
        Task ReportOperationFailureAsync(string operationNamespace, string performanceId);
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Diagnostics
{
    /// <summary>
    /// Contains extensions logger methods for operation performance measurement.
    /// </summary>
    public static class IIdeaLoggerPerofrmanceMeasurementExtension
    {
        /// <summary>
        /// Interval transaction class used for operation performance measurement.
        /// </summary>
        private class PerformanceTransaction : IPerformanceTransaction
        {
            /// <summary>
            /// Logger instance used to log transaction start and end.
            /// </summary>
            private readonly IIdeaLogger logger;

            /// <summary>
            /// Transaction Slug.
            /// </summary>
            private readonly string transactionSlug;

            /// <summary>
            /// Cancellation token.
            /// </summary>
            private readonly CancellationToken cancellationToken;

            /// <summary>
            /// Measurement stop watch.
            /// </summary>
            private readonly System.Diagnostics.Stopwatch stopwatch;

            /// <summary>
            /// Transaction Id.
            /// </summary>
            public string Id => id;

            /// <summary>
            /// Transaction slug.
            /// </summary>
            public string TransactionSlug => transactionSlug;

            /// <summary>
            /// Transaction Id.
            /// </summary>
            private readonly string id = Guid.NewGuid().ToString();

            /// <summary>
            /// True while the transaction is active.
            /// </summary>
            private bool active = true;

            /// <summary>
            /// List with transaction mode tags.
            /// </summary>
            private readonly List<string> modeTags = new List<string>();

            /// <summary>
            /// Creates instance.
            /// </summary>
            /// <param name="logger">Transaction relevant logger.</param>
            /// <param name="transactionSlug">Trabsaction slug.</param>
            /// <param name="cancellationToken">Transaction cancellation token.</param>
            public PerformanceTransaction(IIdeaLogger logger, string transactionSlug, CancellationToken cancellationToken)
            {
                this.logger = logger;
                this.transactionSlug = transactionSlug;
                this.cancellationToken = cancellationToken;
                this.stopwatch = System.Diagnostics.Stopwatch.StartNew();
            }

            /// <summary>
            /// Cancels transaction (if still active).
            /// </summary>
            public void Cancel()
            {
                if (active)
                {
                    stopwatch.Stop();
                    long elapsedMilliseconds = stopwatch.ElapsedMilliseconds;
                    logger.LogDebug($"Performance measurement transaction {{TransactionSlug}} with mode tags [{{ModeTags}}] was canceled after {{Elapsed}} ms", this.transactionSlug, FormatModeTagsSeqProperty(), elapsedMilliseconds);
                    active = false;
                }
            }
            /// <summary>
            /// Completes transaction (if still active).
            /// </summary>
            public void Complete()
            {
                if (active)
                {
                    if (cancellationToken == default || !cancellationToken.IsCancellationRequested)
                    {
                        stopwatch.Stop();
                        long elapsedMilliseconds = stopwatch.ElapsedMilliseconds;
                        logger.LogDebug($"Performance measurement transaction {{TransactionSlug}} with mode tags [{{ModeTags}}] completed in {{Elapsed}} ms", this.transactionSlug, FormatModeTagsSeqProperty(), elapsedMilliseconds);
                        active = false;
                    }
                    else
                    {
                        Cancel();
                    }
                }
            }
            /// <summary>
            /// Adds transaction mode tag.
            /// </summary>
            /// <param name="modeTag">The tag.</param>
            public void AddModeTag(string modeTag)
            {
                logger.LogDebug("Adding mode tag {ModeTag} to the performance measurement transaction {TransactionSlug}", modeTag, this.transactionSlug);
                modeTags.Add(modeTag);
            }

            /// <summary>
            /// Formats mode tag list into string suitable for Seq search.
            /// </summary>
            /// <returns>Formatted string.</returns>
            private string FormatModeTagsSeqProperty()
            {
                return string.Join(", ", modeTags.OrderBy(q => q).ToList());
            }

            /// <summary>
            /// Dispose method.
            /// </summary>
            /// <param name="disposing">Disposing flag.</param>
            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    if (active)
                        Complete();
                    IdeaDiagnostics.UnregisterActivePerformanceTransaction(this);
                }
            }

            /// <summary>
            /// Destructor method.
            /// </summary>
            ~PerformanceTransaction()
            {
                Dispose(false);
            }

            /// <summary>
            /// Dispose method.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Starts performance transaction on provided logger.
        /// </summary>
        /// <param name="logger">Logger instance.</param>
        /// <param name="transactionSlug">Transaction slug.</param>
        /// <param name="cancellationToken">Transaction Cancellation token.</param>
        /// <returns>Interval transaction instance.</returns>
        public static IPerformanceTransaction StartPerformanceTransaction(this IIdeaLogger logger, string transactionSlug, CancellationToken cancellationToken = default(CancellationToken))
        {
            PerformanceTransaction performanceTransaction = new PerformanceTransaction(logger, transactionSlug, cancellationToken);
            IdeaDiagnostics.RegisterActivePerformanceTransaction(performanceTransaction);
            return performanceTransaction;
        }

        /// <summary>
        /// Executes provided operation as an interval measurenment transaction.
        /// </summary>
        /// <param name="logger">Logger instance.</param>
        /// <param name="transactionSlug">Transaction slug.</param>
        /// <param name="measuredOperation">Measured operation.</param>
        /// <param name="cancellationToken">Transaction cancellation token.</param>
        public static void WithPerformanceTransaction(this IIdeaLogger logger, string transactionSlug, Action<IPerformanceTransaction> measuredOperation, CancellationToken cancellationToken = default(CancellationToken))
        {
            IPerformanceTransaction performanceTransaction = logger.StartPerformanceTransaction(transactionSlug, cancellationToken);
            try
            {
                measuredOperation(performanceTransaction);
                performanceTransaction.Complete();
            }
            catch (Exception)
            {
                performanceTransaction.Cancel();
                throw;
            }
            finally
            {
                performanceTransaction.Dispose();
            }
        }

        /// <summary>
        /// Executes provided operation as an interval measurenment transaction.
        /// </summary>
        /// <typeparam name="ResultType">Measured operation result type.</typeparam>
        /// <param name="logger">Logger instance.</param>
        /// <param name="transactionSlug">Transaction slug.</param>
        /// <param name="measuredOperation">Measured operation.</param>
        /// <param name="cancellationToken">Transaction cancellation token.</param>
        /// <returns>Measured operation result.</returns>
        public static ResultType WithPerformanceTransaction<ResultType>(this IIdeaLogger logger, string transactionSlug, Func<IPerformanceTransaction, ResultType> measuredOperation, CancellationToken cancellationToken = default(CancellationToken))
        {
            IPerformanceTransaction performanceTransaction = logger.StartPerformanceTransaction(transactionSlug, cancellationToken);
            try
            {
                ResultType result = measuredOperation(performanceTransaction);
                performanceTransaction.Complete();
                return result;
            }
            catch (Exception)
            {
                performanceTransaction.Cancel();
                throw;
            }
            finally
            {
                performanceTransaction.Dispose();
            }
        }

        /// <summary>
        /// Executes provided asynchronous operation as an interval measurenment transaction.
        /// </summary>
        /// <param name="logger">Logger instance.</param>
        /// <param name="transactionSlug">Transaction slug.</param>
        /// <param name="measuredOperationAsync">Measured asynchronous operation.</param>
        /// <param name="cancellationToken">Transaction cancellation token.</param>
        public static async Task WithPerformanceTransactionAsync(this IIdeaLogger logger, string transactionSlug, Func<IPerformanceTransaction, Task> measuredOperationAsync, CancellationToken cancellationToken = default(CancellationToken))
        {
            IPerformanceTransaction performanceTransaction = logger.StartPerformanceTransaction(transactionSlug, cancellationToken);
            try
            {
                await measuredOperationAsync(performanceTransaction);
                performanceTransaction.Complete();
            }
            catch (Exception)
            {
                performanceTransaction.Cancel();
                throw;
            }
            finally
            {
                performanceTransaction.Dispose();
            }
        }

        /// <summary>
        /// Executes provided asynchronous operation as an interval measurenment transaction.
        /// </summary>
        /// <typeparam name="ResultType">Measured operation result type.</typeparam>
        /// <param name="logger">Logger instance.</param>
        /// <param name="transactionSlug">Transaction slug.</param>
        /// <param name="measuredOperationAsync">Measured asynchronous operation.</param>
        /// <param name="cancellationToken">Transaction cancellation token.</param>
        /// <returns>Measured operation result.</returns>
        public static async Task<ResultType> WithPerformanceTransactionAsync<ResultType>(this IIdeaLogger logger, string transactionSlug, Func<IPerformanceTransaction, Task<ResultType>> measuredOperationAsync, CancellationToken cancellationToken = default(CancellationToken))
        {
            IPerformanceTransaction performanceTransaction = logger.StartPerformanceTransaction(transactionSlug, cancellationToken);
            try
            {
                ResultType result = await measuredOperationAsync(performanceTransaction);
                performanceTransaction.Complete();
                return result;
            }
            catch (Exception)
            {
                performanceTransaction.Cancel();
                throw;
            }
            finally
            {
                performanceTransaction.Dispose();
            }
        }
    }
}

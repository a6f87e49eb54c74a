/*
 * Sends an exception to registered handlers, in the order they were registered, and returns the
 * first answer that is not NotHandled. If no handler answers, the result is Rethrow. Each
 * registration is an IDisposable token that holds the aggregator's lock and list, so disposing it
 * removes that handler under the same lock that registration and handling use.
 */
using System;
using System.Collections.Generic;

namespace PrideZa.Diagnostics
{
    public class ExceptionAggregator
    {
        /// <summary>
        /// A single lock object is shared with every registration, so adding, removing and handling
        /// never touch the list at the same time.
        /// </summary>
        private object exceptionHandlerRegistrationsLock = new object();
        private List<ExceptionHandlerRegistration> exceptionHandlerRegistrations = new List<ExceptionHandlerRegistration>();

        /// <summary>
        /// A null sourceFilter makes the handler apply to every source id. Dispose the returned
        /// object to unregister the handler.
        /// </summary>
        public IDisposable RegisterExceptionHandler(ExceptionHandler.ExceptionHandlerDelegate exceptionHandler, Func<string, bool> sourceFilter = null)
        {
            lock (exceptionHandlerRegistrationsLock)
            {
                var registration = new ExceptionHandlerRegistration()
                {
                    ExceptionHandlerRegistrationsLock = exceptionHandlerRegistrationsLock,
                    ExceptionHandlerRegistrations = exceptionHandlerRegistrations,
                    ExceptionHandler = exceptionHandler,
                    SourceFilter = sourceFilter,
                };
                exceptionHandlerRegistrations.Add(registration);
                return registration;
            }
        }

        public ExceptionHandler.HandlingResult HandleException(Exception ex, string sourceId)
        {
            lock (exceptionHandlerRegistrationsLock)
            {
                var result = ExceptionHandler.HandlingResult.Rethrow;
                // Iterating a ToArray snapshot lets a handler dispose its own registration during
                // the call, because the lock is reentrant on the same thread. Iterating the live
                // list would then throw on modification.
                foreach (var er in exceptionHandlerRegistrations.ToArray())
                {
                    if (er.IsActive(sourceId))
                    {
                        // The handler runs while the lock is held, so a slow handler delays
                        // registration and disposal on other threads.
                        var r = er.ExceptionHandler(ex, sourceId);
                        // Suppose A returns NotHandled, B returns any other value, and C is
                        // registered last. Then B's value is returned and C never runs. If every
                        // handler returns NotHandled, or none is active, Rethrow is returned.
                        if (r != ExceptionHandler.HandlingResult.NotHandled)
                        {
                            result = r;
                            break;
                        }
                    }
                }
                return result;
            }
        }

        private class ExceptionHandlerRegistration : IDisposable
        {
            public object ExceptionHandlerRegistrationsLock { get; set; }
            public List<ExceptionHandlerRegistration> ExceptionHandlerRegistrations;
            public ExceptionHandler.ExceptionHandlerDelegate ExceptionHandler { get; set; }
            public Func<string, bool> SourceFilter { get; set; }

            /// <summary>
            /// This flag makes Dispose safe to call repeatedly: the handler is removed only on the
            /// first call.
            /// </summary>
            private bool disposedValue;

            protected virtual void Dispose(bool disposing)
            {
                if (!disposedValue)
                {
                    lock (ExceptionHandlerRegistrationsLock)
                    {
                        ExceptionHandlerRegistrations.Remove(this);
                    }

                    disposedValue = true;
                }
            }

            ~ExceptionHandlerRegistration()
            {
                // Do not change this code. Put clean-up code in "Dispose(bool disposing)" method
                Dispose(disposing: false);
            }

            public void Dispose()
            {
                // Do not change this code. Put clean-up code in "Dispose(bool disposing)" method
                Dispose(disposing: true);
                // After an explicit dispose, the finalizer is suppressed so cleanup does not run a
                // second time.
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// A registration with no filter is active for every source id.
            /// </summary>
            public bool IsActive(string sourceId)
            {
                return SourceFilter == null || SourceFilter(sourceId);
            }
        }
    }
}

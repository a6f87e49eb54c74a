/*
 * Lets a caller start a task without awaiting it and still see its failure. The bare overload
 * sends failures to the shared "diagnostics.task" logger at Error level. The logger overload wraps
 * that logging call in an exception handler and hands it to the core overload, which awaits the
 * task and passes any exception to the handler.
 */
using System;
using System.Threading.Tasks;

namespace PrideZa.Diagnostics.AsyncTools
{
    public static class TaskFireAndForgetExtension
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("diagnostics.task");

        public static async void FireAndForget(this Task task, Action<Exception> exceptionHandler)
        {
            try
            {
                await task;
            }
            catch (Exception ex)
            {
                exceptionHandler(ex); 
            }
        }

        public static void FireAndForget(this Task task, IIdeaLogger logger, Core.LogLevel logLevel, string logMessage, params object[] propertyValues)
        {
            task.FireAndForget(ex =>
            {
                logger.Log(logLevel, logMessage, ex, propertyValues);
            });
        }

        public static void FireAndForget(this Task task)
        {
            task.FireAndForget(ideaLogger, Core.LogLevel.Error, $"Fire and forget run failed");
        }
    }
}

using PrideZa.Diagnostics.Core;
using PrideZa.Diagnostics.Internal;
using Sentry;
using Serilog.Context;
using Serilog.Core;
using System;

namespace PrideZa.Diagnostics
{
    /// <summary>
    /// Creates class with extensions meethods.
    /// </summary>
    public static class IIdeaLoggerExtension
    {
        /// <summary>
        /// Log method with dynamic log level provided parameter.
        /// </summary>
        /// <param name="logger">The instance of <see cref="IIdeaLogger"/>.</param>
        /// <param name="logLevel">Log level.</param>
        /// <param name="message">Message format string.</param>
        /// <param name="propertyValues">Property values.</param>
        /// <returns></returns>
        public static SentryId Log(this IIdeaLogger logger, Core.LogLevel logLevel, string message, params object[] propertyValues)
        {
            switch (logLevel)
            {
                case Core.LogLevel.Critical:
                    return logger.LogCritical(message, propertyValues);
                case Core.LogLevel.Error:
                    return logger.LogError(message, propertyValues);
                case Core.LogLevel.Warning:
                    return logger.LogWarning(message, propertyValues);
                case Core.LogLevel.Information:
                    logger.LogInformation(message, propertyValues);
                    return SentryId.Empty;
                case Core.LogLevel.Debug:
                    logger.LogDebug(message, propertyValues);
                    return SentryId.Empty;
                case Core.LogLevel.Trace:
                    logger.LogTrace(message, propertyValues);
                    return SentryId.Empty;
                default:
                    logger.LogWarning(message, propertyValues);
                    return SentryId.Empty;
            }
        }

        /// <summary>
        /// Log method with dynamic log level provided parameter.
        /// </summary>
        /// <param name="logger">The instance of <see cref="IIdeaLogger"/>.</param>
        /// <param name="logLevel">Log level.</param>
        /// <param name="messageTemplate">Message format string.</param>
        /// <param name="exception">Capturted exception.</param>
        /// <param name="appendAttachments">Lambda expression for attachments appending.</param>
        /// <returns></returns>
        public static SentryId Log(this IIdeaLogger logger, Core.LogLevel logLevel, string messageTemplate, Exception exception, Action<IIdeaAttachmentAppender> appendAttachments = null)
        {
            switch (logLevel)
            {
                case Core.LogLevel.Critical:
                    return logger.LogCritical(messageTemplate, exception, appendAttachments);
                case Core.LogLevel.Error:
                    return logger.LogError(messageTemplate, exception, appendAttachments);
                case Core.LogLevel.Warning:
                    return logger.LogWarning(messageTemplate, exception, appendAttachments);
                case Core.LogLevel.Information:
                    logger.LogInformation(messageTemplate, exception, appendAttachments);
                    return SentryId.Empty;
                case Core.LogLevel.Debug:
                    logger.LogDebug(messageTemplate, exception, appendAttachments);
                    return SentryId.Empty;
                case Core.LogLevel.Trace:
                    logger.LogTrace(messageTemplate, exception, appendAttachments);
                    return SentryId.Empty;
                default:
                    logger.LogWarning(messageTemplate, exception, appendAttachments);
                    return SentryId.Empty;
            }
        }

        /// <summary>
        /// Log method with dynamic log level provided parameter.
        /// </summary>
        /// <param name="logger">The instance of <see cref="IIdeaLogger"/>.</param>
        /// <param name="logLevel">Log level.</param>
        /// <param name="messageTemplate">Message format string.</param>
        /// <param name="exception">Capturted exception.</param>
        /// <param name="propertyValues">Property values.</param>
        /// <returns></returns>
        public static SentryId Log(this IIdeaLogger logger, Core.LogLevel logLevel, string messageTemplate, Exception exception, params object[] propertyValues)
        {
            switch (logLevel)
            {
                case Core.LogLevel.Critical:
                    return logger.LogCritical(messageTemplate, exception, propertyValues);
                case Core.LogLevel.Error:
                    return logger.LogError(messageTemplate, exception, propertyValues);
                case Core.LogLevel.Warning:
                    return logger.LogWarning(messageTemplate, exception, propertyValues);
                case Core.LogLevel.Information:
                    logger.LogInformation(messageTemplate, exception, propertyValues);
                    return SentryId.Empty;
                case Core.LogLevel.Debug:
                    logger.LogDebug(messageTemplate, exception, propertyValues);
                    return SentryId.Empty;
                case Core.LogLevel.Trace:
                    logger.LogTrace(messageTemplate, exception, propertyValues);
                    return SentryId.Empty;
                default:
                    logger.LogWarning(messageTemplate, exception, propertyValues);
                    return SentryId.Empty;
            }
        }

        /// <summary>
        /// Method push diagnostics log property into Serilog context.
        /// </summary>
        /// <param name="ideaLogger">The instance of <see cref="IIdeaLogger"/>.</param>
        /// <param name="propertyName">Name of property.</param>
        /// <param name="propertyValue">Value of property.</param>
        /// <returns></returns>
        public static IDisposable PushProperty(this IIdeaLogger ideaLogger, string propertyName, object propertyValue)
        {
            return LogContext.PushProperty(propertyName, propertyValue);
        }

        /// <summary>
        /// Method push diagnostics log operation into the Serilog context.
        /// </summary>
        /// <param name="ideaLogger">The instance of <see cref="IIdeaLogger"/>.</param>
        /// <param name="operationName">Name of Operation.</param>
        /// <returns></returns>
        public static IDisposable PushOperation(this IIdeaLogger ideaLogger, string operationName)
        {
            return LogContext.Push(new OperationContextEnricher(operationName));
        }
    }
}

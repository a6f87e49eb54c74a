/*
 * Adapts plugin logging calls to a diagnostics logger held for the object's lifetime. Each level
 * method passes the message, plus the exception only when one is given, to the same-named method
 * of the wrapped IIdeaLogger. User events go to that same logger cast to the event-logger
 * interface, and public-interface events are first rebuilt from their five fields. The static
 * factory wraps a named logger obtained from IdeaDiagnostics.
 */
using PrideZa.Diagnostics.UserEvents;
using System;
using System.Collections.Generic;

namespace PrideZa.Diagnostics.PluginAdapter
{
    /// <summary>
    /// PluginLogger to pass plugin messages to Diagnostics library
    /// </summary>
    public class PluginLogger : Plugin.IPluginLogger
    {
        /// <summary>
        /// Set once in the constructor and never null afterwards, so the forwarding methods do not
        /// check it.
        /// </summary>
        IIdeaLogger ideaLogger;

        /// <summary>
        /// Parametrized constructor for IIdeaLogger instance acquired from the IdeaDiagnostics static class
        /// </summary>
        public PluginLogger(IIdeaLogger ideaLogger)
        {
            // Rejecting null here means a bad logger fails at construction rather than at the
            // first log call.
            if (ideaLogger is null) 
            { 
                throw new System.ArgumentNullException(nameof(ideaLogger), "ideaLogger instance cannot be null."); 
            }
            this.ideaLogger = ideaLogger;
        }

        /// <inheritdoc />
        public void LogTrace(string message, Exception ex = null)
        {
            // A null exception selects the message-only overload rather than passing null on; the
            // same pattern repeats for every level below.
            if (ex != null)
            {
                ideaLogger.LogTrace(message, ex);
            }
            else
            {
                ideaLogger.LogTrace(message);
            }
        }

        /// <inheritdoc />
        public void LogDebug(string message, Exception ex = null)
        {
            if (ex != null)
            {
                ideaLogger.LogDebug(message, ex);
            }
            else
            {
                ideaLogger.LogDebug(message);
            }
        }

        /// <inheritdoc />
        public void LogInformation(string message, Exception ex = null)
        {
            if (ex != null)
            {
                ideaLogger.LogInformation(message, ex);
            }
            else
            {
                ideaLogger.LogInformation(message);
            }
        }

        /// <inheritdoc />
        public void LogWarning(string message, Exception ex = null)
        {
            if (ex != null)
            {
                ideaLogger.LogWarning(message, ex);
            }
            else
            {
                ideaLogger.LogWarning(message);
            }
        }

        /// <inheritdoc />
        public void LogError(string message, Exception ex = null)
        {
            if (ex != null)
            {
                ideaLogger.LogError(message, ex);
            }
            else
            {
                ideaLogger.LogError(message);
            }
        }

        /// <inheritdoc />
        public void LogEventInformation(Diagnostics.Core.IIdeaUserEvent userEvent, string screenName = null, Dictionary<int, string> eventCustomDimensions = null)
        {
            ((Core.IIdeaEventLogger)ideaLogger).LogEventInformation(userEvent, screenName, eventCustomDimensions);
        }

        /// <summary>
        /// Static getter for PluginLogger instance creation via IdeaDiagnostics class.
        /// </summary>
        /// <param name="name">Name of the logger.</param>
        /// <returns>PluginLogger instance</returns>
        public static Plugin.IPluginLogger GetPluginLogger(string name)
        {
            // Each call builds a new adapter around the logger returned for this name, requested
            // with the IdeaConnection creation option.
            return new PluginLogger(IdeaDiagnostics.GetLogger(name, LoggerCreationOptions.IdeaConnection));
        }

        /// <inheritdoc />
        public void LogEventInformation(Public.IIdeaUserEvent userEvent, string screenName = null, Dictionary<int, string> eventCustomDimensions = null)
        {
            // Copies category, name, action, label and value into a new PrideZaPublicEvent and
            // passes it on with the same screen name and dimensions; a null userEvent throws on
            // the first property read.
            LogEventInformation(new PrideZaPublicEvent(userEvent.EventCategory, userEvent.EventName, userEvent.EventAction, userEvent.EventLabel, userEvent.EventValue), screenName, eventCustomDimensions);
        }
    }
}

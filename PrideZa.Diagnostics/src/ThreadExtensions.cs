using System.Globalization;
using System.Threading;

namespace PrideZa.Diagnostics
{
    /// <summary>
    /// Contains extensions methods for <see cref="Thread"/>
    /// </summary>
    public static class ThreadExtensions
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("diagnostics.thread", LoggerCreationOptions.CrossPlatform_Active_Logger);

        /// <summary>
        /// Sets the current UI culture for the specified thread.
        /// </summary>
        /// <param name="thread">The thread.</param>
        /// <param name="cultureInfo">The culture information.</param>
        /// <param name="context">The context in which the culture is being set.</param>
        public static void SetCurrentUICulture(this Thread thread, CultureInfo cultureInfo, string context = null)
        {
            ideaLogger.LogDebug("Setting the language '{Locale}' with English name '{LocaleEnglishName}', number decimal separator '{DecimalSeparators}' and short date format '{ShortDateFormat}' to {Context} thread id {Id}",
                                cultureInfo.Name, cultureInfo.EnglishName, cultureInfo.NumberFormat.NumberDecimalSeparator, cultureInfo.DateTimeFormat.ShortDatePattern, context, thread.ManagedThreadId);
            thread.CurrentUICulture = cultureInfo;
            thread.CurrentCulture = cultureInfo;
        }
        /// <summary>
        /// Logs the current UI culture of the specified thread.
        /// </summary>
        /// <param name="thread">The thread.</param>
        /// <param name="context">The context in which the culture is being logged.</param>
        public static void LogCurrentUICulture(this Thread thread, string context, Core.LogLevel logLevel = Core.LogLevel.Trace)
        {
            ideaLogger.Log(logLevel, "The current language of {Context} with id {Id} is '{Locale}' with English name '{LocaleEnglishName}', number decimal separator '{DecimalSeparators}' and short date format '{ShortDateFormat}'",
                context, thread.ManagedThreadId, thread.CurrentCulture.Name, thread.CurrentCulture.EnglishName, thread.CurrentCulture.NumberFormat.NumberDecimalSeparator, thread.CurrentCulture.DateTimeFormat.ShortDatePattern);

            if (thread.CurrentCulture.Name != thread.CurrentUICulture.Name ||
                thread.CurrentCulture.EnglishName != thread.CurrentUICulture.EnglishName ||
                thread.CurrentCulture.NumberFormat.NumberDecimalSeparator != thread.CurrentUICulture.NumberFormat.NumberDecimalSeparator ||
                thread.CurrentCulture.DateTimeFormat.ShortDatePattern != thread.CurrentUICulture.DateTimeFormat.ShortDatePattern)
            {
                ideaLogger.Log(logLevel, "The UI language of {Context} with id {Id} is '{Locale}' with English name '{LocaleEnglishName}', number decimal separator '{DecimalSeparators}' and short date format '{ShortDateFormat}'",
                    context, thread.ManagedThreadId, thread.CurrentUICulture.Name, thread.CurrentUICulture.EnglishName, thread.CurrentUICulture.NumberFormat.NumberDecimalSeparator, thread.CurrentUICulture.DateTimeFormat.ShortDatePattern);
            }
        }
    }
}

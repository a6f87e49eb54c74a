/*
 * Two process-wide status strings that default to their own names and can be reassigned by any
 * code.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public static class LogStatus
    {
        public static string Ongoing { get; set; } = "Ongoing";

        public static string Last { get; set; } = "Last";
    }
}

/*
 * Severity levels for test bot logs, ordered from Info to Critical.
 */
namespace SolreTec.TestBots
{
    public enum LogLevel
    {
        Info,
        Warn,
        Error,
        Critical
    }
}

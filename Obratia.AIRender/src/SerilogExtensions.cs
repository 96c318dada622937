/*
 * Finds the path of the file a Serilog logger writes to, preferring a path set earlier through
 * SetLogFilePath and otherwise reading private fields of the logger and its rolling file sink by
 * reflection.
 */
using Serilog;
using Serilog.Core;
using Serilog.Sinks.File;
using System.Reflection;

public static class SerilogExtensions
{
    private static string? givenLogFilePath;
    public static string GetCurrentLogFileName(this ILogger log)
    {
        // surely there's a better way...

        if (givenLogFilePath != null) return givenLogFilePath;

        // Each reflection step uses null-conditional access, so a missing field yields an empty
        // string instead of an exception.
        var logger = (ILogEventSink?)log.GetType().GetField("_sink", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(log);
        var sinks = logger?.GetType().GetField("_sinks", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(logger) as ILogEventSink[];
        foreach (var item in sinks ?? Array.Empty<ILogEventSink>())
        {
            if (item.GetType().FullName == "Serilog.Sinks.File.RollingFileSink")
            {
                var sink = item.GetType().GetField("_currentFile", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(item);
                var stream = sink?.GetType().GetField("_underlyingStream", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(sink) as FileStream;
                if (!string.IsNullOrEmpty(stream?.Name)) return stream?.Name ?? string.Empty;
            }
        }

        return string.Empty;
    }

    public static void SetLogFilePath(string logFilePath)
    {
        // Once set, this path is returned for every logger, since the field is static.
        givenLogFilePath = logFilePath;
    }
}

/*
 * Attaches the current process id to log events as ProcessId and provides an output template that
 * prints it.
 */
using Serilog;
using Serilog.Configuration;

public static class SerilogPid
{
    public const string OutputTemplate = "{Timestamp:yy-MM-dd HH:mm:ss} [{ProcessId} {Level:u3}] {Message:lj}{NewLine}{Exception}";

    public static LoggerConfiguration EnrichWithPid(this LoggerConfiguration config)
    {
        return config.Enrich.WithProperty("ProcessId", Environment.ProcessId);
    }
}

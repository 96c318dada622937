/*
 * Sets up console and daily-rolling file logging, parses the command line, then runs the ONNX
 * server host; returns 0 when the host stops normally and 1 after logging any exception that
 * escapes parsing or the host.
 */
using Serilog;
using Obratia;
using Obratia.Llm;
using Obratia.OnnxServer;

Log.Logger = SerilogPid.EnrichWithPid(new LoggerConfiguration()
    .MinimumLevel.Debug())
    .WriteTo.Console(outputTemplate: "{Timestamp:yy-MM-dd HH:mm:ss} [{ProcessId} {Level:u3}] {Message:lj}{NewLine}{Exception}")
    .WriteTo.File("logs/ts-onnx-server.txt", rollingInterval: Serilog.RollingInterval.Day, retainedFileCountLimit: 31, fileSizeLimitBytes: 1024L * 1024 * 1024, shared: true, outputTemplate: "{Timestamp:yy-MM-dd HH:mm:ss} [{ProcessId} {Level:u3}] {Message:lj}{NewLine}{Exception}")
    .CreateLogger();

Log.Information("ts-onnx-server version {version} ({platform})", VersionInfo.Version, VersionInfo.Platform);

try
{
    OnnxServerOptions options = OnnxServerOptions.Parse(args);
    // Run blocks until the web application shuts down.
    OnnxServerHost.Run(args, options);
    return 0;
}
catch (Exception e)
{
    Log.Fatal(e, "ts-onnx-server failed: {message}", e.Message);
    return 1;
}
finally
{
    // Flushes on both exit paths so buffered log lines reach the file before the process ends.
    await Log.CloseAndFlushAsync();
}

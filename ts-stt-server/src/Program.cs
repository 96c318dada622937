/*
 * Sets up logging, records the version, and checks the CPU's architecture and AVX, AVX2 and FMA
 * support before starting the server. If the check fails, it reports the message to the log and
 * stderr, then exits with code 2. Otherwise it runs the server with the command-line arguments and
 * flushes the log afterward.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics.X86;
using SttProcess;

// Console and file output share one template that includes ProcessId. The log file rolls daily and
// keeps 31 files.
Serilog.Log.Logger = SerilogPid.EnrichWithPid(new Serilog.LoggerConfiguration()
                                .MinimumLevel.Debug())
                                .WriteTo.Console(outputTemplate: "{Timestamp:yy-MM-dd HH:mm:ss} [{ProcessId} {Level:u3}] {Message:lj}{NewLine}{Exception}")
                                .WriteTo.File(@"logs/ts-stt-server.txt", rollingInterval: Serilog.RollingInterval.Day, outputTemplate: "{Timestamp:yy-MM-dd HH:mm:ss} [{ProcessId} {Level:u3}] {Message:lj}{NewLine}{Exception}", retainedFileCountLimit: 31)
                                .CreateLogger();

Serilog.Log.Information($"ts-stt-server version {Obratia.VersionInfo.Version} ({Obratia.VersionInfo.Platform})");

(bool ok, string message) = CpuFeatureCheck.Check(RuntimeInformation.ProcessArchitecture, Avx.IsSupported, Avx2.IsSupported, Fma.IsSupported);
// The log is flushed before Environment.Exit because exiting ends the process and could drop the
// buffered error entry.
if (!ok) { Serilog.Log.Error(message); Console.Error.WriteLine(message); await Serilog.Log.CloseAndFlushAsync(); Environment.Exit(2); return; }

SttProcessServer.Run(args);
// Runs after the server returns, so any queued log events are written before the process ends.
await Serilog.Log.CloseAndFlushAsync();

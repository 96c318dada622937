/*
 * Sets up Serilog logging to the console and a file, then picks a mode from the arguments. With
 * --server anywhere in the arguments it hands the arguments to server mode. Otherwise it reads a
 * JSON configuration from the first argument and runs exactly one job. Any exception is logged
 * rather than rethrown, and the logger is always flushed on exit.
 */
using System.Reflection;
using Serilog;
using Serilog.Events;


internal class Program
{
    public static async Task Main(string[] args)
    {
        try
        {
            bool logFileProvided = false;
            for (int i = 0; i < args.Length; i++)
            {
                // The word after --logfile is read as the path, so --logfile cannot be the last
                // argument. If the flag appears more than once, the last logger built replaces the
                // earlier ones.
                if (args[i] == "--logfile")
                {
                    SerilogExtensions.SetLogFilePath(args[i + 1]);
                    Log.Logger = new LoggerConfiguration()
                        .MinimumLevel.Debug()
                        .EnrichWithPid()
                        .WriteTo.Console(
                            outputTemplate: "{Timestamp:yy-MM-dd HH:mm:ss} [{ProcessId} {Level:u3}] {Message:lj}{NewLine}{Exception}"
                        )
                        .WriteTo.File(
                            path: args[i + 1],
                            outputTemplate: "{Timestamp:yy-MM-dd HH:mm:ss} [{ProcessId} {Level:u3}] {Message:lj}{NewLine}{Exception}",
                            rollingInterval: RollingInterval.Infinite,
                            rollOnFileSizeLimit: true,
                            retainedFileCountLimit: 31
                        )
                        .CreateLogger();
                    logFileProvided = true;
                }
            }

            if (!logFileProvided)
            {
                // Default Log file path is in the logs directory next to the executable
                var logDir = Path.Combine(
                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? Directory.GetCurrentDirectory(),
                    "logs");
                var logFilePath = Path.Combine(logDir, "AIRenderLog.txt");
                
                Log.Logger = new LoggerConfiguration()
                    .MinimumLevel.Debug()
                    .EnrichWithPid()
                    .WriteTo.Console(
                        outputTemplate: "{Timestamp:yy-MM-dd HH:mm:ss} [{ProcessId} {Level:u3}] {Message:lj}{NewLine}{Exception}"
                    )
                    .WriteTo.File(
                        path: logFilePath,
                        outputTemplate: "{Timestamp:yy-MM-dd HH:mm:ss} [{ProcessId} {Level:u3}] {Message:lj}{NewLine}{Exception}",
                        rollingInterval: RollingInterval.Day,
                        rollOnFileSizeLimit: true,
                        retainedFileCountLimit: 31
                    )
                    .CreateLogger();
            }

            for (int i = 0; i < args.Length; i++)
            {
                // The logger is configured before this check, so server mode writes to the same
                // sinks. It returns before args[0] is read as a configuration file.
                if (args[i] == "--server")
                {
                    Log.Information("starting engine {version} ({platform}) in server mode; args: {@args}", Obratia.VersionInfo.Version, Obratia.VersionInfo.Platform, args);
                    ZoidbergServer.Run(args);
                    return;
                }
            }
            Log.Information("starting engine {version} ({platform}); args: {@args}",Obratia.VersionInfo.Version, Obratia.VersionInfo.Platform, args);
            // The runner is disposed when the try block exits, whether a job finished or an
            // exception was thrown.
            using var runner = new ZoidbergRunner();

            // Deserialize the JSON file to work around the max length limit of the CommandLine argument
            var configuration = Newtonsoft.Json.JsonConvert.DeserializeObject<VisionConfiguration>(File.ReadAllText(args[0]));

            // Exactly one job runs, chosen in this order: similarity search (which reads the
            // frameEmbeddingOutputs), embeddings, video summary, then the general process.
            if (configuration?.frameSimilaritySearchRequest != null)
                Log.Information("frame similarity results: {results}", System.Text.Json.JsonSerializer.Serialize(
                    await runner.GetFinalFrameSimilarityResults(runner.StartFrameSimilarityTask(configuration)),
                    System.Text.Json.JsonSerializerOptions.Web));
            else if (configuration?.frameEmbeddingOutputs != null)
                await runner.GetTask(runner.StartFrameEmbeddingsTask(configuration));
            else if (configuration?.videoSummaryModel != null)
                await runner.GetTask(runner.StartVideoSummarizationTask(configuration));
            else
            {
                // This branch configures itself from the raw arguments, not from the configuration
                // object read above.
                var config = ZoidbergRunner.Configure(args);
                await runner.RunZoidbergProcess(config, CancellationToken.None);
            }
        }
        catch (Exception e)
        {
            // Main finishes normally after logging, so callers see errors only in the log output.
            Log.Error(e, "An Error Occurred in AIRender");
        }
        finally
        {
            // Flush the sinks so the log file is persisted.
            await Log.CloseAndFlushAsync();
        }
    }
}

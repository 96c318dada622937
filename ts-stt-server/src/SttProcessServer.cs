/*
 * Runs an HTTP speech-to-text server on ASP.NET Core around Whisper.net, configured entirely from
 * command-line flags rather than JSON settings files. Run builds the app, adds an optional
 * bearer-key gate and an optional watchdog tied to an owner process, then maps one of two endpoint
 * sets: a shared host that switches between jobs named by a request header, or a single dedicated
 * instance initialized on /configure. In both modes /process streams newline-delimited JSON, one
 * object per segment, flushing after each line. Failures during processing are written into that
 * stream as a final error line instead of changing the HTTP status.
 */
using System.Buffers;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Text;
using System.Text.Json.Serialization;
using System.Timers;
using Microsoft.AspNetCore.Mvc;
using Microsoft.OpenApi.Models;
using Serilog;
using Whisper.net;

internal class SttProcessServer
{
    /// <summary>
    /// Shared mode requires this header on /configure and /process and uses its value as the job
    /// key; /release silently ignores a missing one.
    /// </summary>
    private const string JobHeader = "X-Zoidberg-Job";

    public static void Run(string[] args)
    {
        // A missing or non-numeric value yields -1, which StartOwnerWatchdog treats as "no owner"
        // and returns without starting a timer.
        var ownerPid = ParseInt(args, "--owner", -1);

        // Optional API key. Unset disables enforcement. Set via --api-key.
        var apiKey = Get(args, "--api-key");

        // --model-path switches the process to the shared, dynamically configured host.
        // Otherwise it stays on the dedicated path that initializes on /configure.
        var modelPath = Get(args, "--model-path");
        var isShared  = !string.IsNullOrEmpty(modelPath);

        // The loop walks backwards so that RemoveAt does not shift the indices of sources it has
        // not checked yet; every JSON-file source is dropped, whatever its position.
        var builder = WebApplication.CreateBuilder(args);

        // Remove appsettings.json, appsettings.Development.json, and user secrets
        for (var i = builder.Configuration.Sources.Count - 1; i >= 0; i--)
            if (builder.Configuration.Sources[i] is Microsoft.Extensions.Configuration.Json.JsonConfigurationSource)
                builder.Configuration.Sources.RemoveAt(i);

        builder.Services.AddEndpointsApiExplorer();
        builder.Services.AddSwaggerGen();

        // These options govern minimal-API body binding, so request bodies sent to /configure and
        // /process may contain comments and trailing commas.
        builder.Services.Configure<Microsoft.AspNetCore.Http.Json.JsonOptions>(options =>
        {
            // Allow comments and trailing commas in JSON
            options.SerializerOptions.AllowTrailingCommas = true;
            options.SerializerOptions.ReadCommentHandling = System.Text.Json.JsonCommentHandling.Skip;
        });

        var app = builder.Build();

        // The watchdog starts before app.Run blocks, so it also covers the time the server spends
        // starting up.
        StartOwnerWatchdog(app, ownerPid);

        // Enable Swagger UI
        app.UseSwagger();
        app.UseSwaggerUI(options => options.EnableTryItOutByDefault());

        // Set the base URL for the Swagger JSON doc
        app.UseSwagger(options =>
        {
            options.RouteTemplate = "openapi/{documentName}.json";
        });

        if (app.Environment.IsDevelopment())
        {
            app.UseDeveloperExceptionPage();
        }

        if (!string.IsNullOrEmpty(apiKey))
        {
            // The health check stays open.
            // Everything else requires "Authorization: Bearer <key>".
            app.Use(async (ctx, next) =>
            {
                // StartsWithSegments matches "/health" and "/health/..." but not "/healthz", so
                // only the health route and its sub-paths bypass the key.
                if (ctx.Request.Path.StartsWithSegments("/health"))
                {
                    await next();
                    return;
                }

                // The comparison is an exact string match: a missing header gives an empty string,
                // and a lowercase "bearer" or extra spaces also fail; the 401 is sent with an
                // empty body.
                if (ctx.Request.Headers.Authorization.ToString() != $"Bearer {apiKey}")
                {
                    ctx.Response.StatusCode = 401;
                    return;
                }

                await next();
            });
        }

        app.MapGet("/", () => Results.Redirect("/swagger", permanent: false, preserveMethod: false))
            .ExcludeFromDescription();

        app.MapGet("/health", () => Results.Ok(new { status = "ok" }))
            .ExcludeFromDescription();

        if (isShared)
            MapSharedEndpoints(app, args, modelPath!);
        else
            MapDedicatedEndpoints(app);

        app.Run();
    }

    /// <summary>
    /// Multiplexing mode: owns no Whisper instance up front; jobs are loaded, swapped and released
    /// as they arrive, keyed by the X-Zoidberg-Job header.
    /// </summary>
    private static void MapSharedEndpoints(WebApplication app, string[] args, string modelPath)
    {
        // Defaults when the flags are absent or unparsable are GPU off, DTW timing on, and two
        // concurrent jobs.
        var useGpu        = ParseBool(args, "--use-gpu", false);
        var useDtwTiming  = ParseBool(args, "--dtw", true);
        var maxConcurrency = ParseInt(args, "--max-concurrency", 2);
        // A missing/unknown model defers to the first /configure.
        SpeechModels? startupModel = Enum.TryParse<SpeechModels>(Get(args, "--model"), true, out var parsedModel)
            ? parsedModel : null;

        // The model may stay null here; the host then has no model until the first /configure
        // supplies one.
        var configuration = new WhisperNet.WhisperConfiguration { useGPU = useGpu, useDtwTiming = useDtwTiming, model = startupModel };
        // The GPU device is fixed at 0 in this mode; the request's GpuDevice and FullModelPath are
        // not passed to the shared host, only its Configuration.
        var host = new SharedWhisperHost(modelPath, configuration, gpuDevice: 0, maxConcurrency);
        app.Lifetime.ApplicationStopping.Register(() => host.Dispose());

        // Same wire shape as the dedicated /configure; here it pivots the shared host
        // onto the named job.
        app.MapPost("/configure", ([FromBody] ConfigurationRequest request, HttpContext ctx) =>
            {
                // A missing header makes StringValues.ToString return an empty string, which the
                // next check rejects with 400.
                var job = ctx.Request.Headers[JobHeader].ToString();
                Log.Information("Configure (shared): job {job} {@request}", job, request);

                if (string.IsNullOrEmpty(job))
                    return Results.BadRequest(new ResultError("missing X-Zoidberg-Job header"));

                try
                {
                    host.Configure(job, request.Configuration);
                    return Results.Ok();
                }
                catch (Exception ex)
                {
                    // Any exception from the host, such as a bad configuration for this job, is
                    // reported to the caller as 400 with its message.
                    return Results.BadRequest(new ResultError(ex.Message));
                }
            })
            .Accepts<ConfigurationRequest>("application/json")
            .Produces(200)
            .Produces<ResultError>(400)
            .WithOpenApi();

        app.MapPost("/process", async ([FromBody] ProcessRequest request,
                                        HttpContext context,
                                        CancellationToken token) =>
        {
            // The content type is set before the first write; after that the status is already
            // 200, so every later failure can only be reported inside the body.
            context.Response.ContentType = "application/json";

            var job = context.Request.Headers[JobHeader].ToString();
            if (string.IsNullOrEmpty(job))
            {
                await WriteDtoLine(context, new SttResultDto { Error = "missing X-Zoidberg-Job header" }, token);
                return;
            }

            try
            {
                // The decoding sits inside the try so that a malformed base64 payload comes back
                // as an error line rather than an unhandled exception.
                var floats = SharedWhisperHost.ConvertBase64ToFloatArray(request.floats);

                await foreach (var data in host.Process(job, floats, token))
                    await WriteDtoLine(context, new SttResultDto { Data = ToDto(data) }, token);
            }
            catch (Exception ex)
            {
                // If some segments were already streamed, this error object arrives as the last
                // line after them.
                await WriteDtoLine(context, new SttResultDto { Error = ex.Message }, token);
            }
        });

        // Optional optimization only.
        app.MapPost("/release", (HttpContext ctx) =>
        {
            var job = ctx.Request.Headers[JobHeader].ToString();
            // Without a header this does nothing and still answers 200.
            if (!string.IsNullOrEmpty(job)) host.Release(job);
            return Results.Ok();
        });
    }

    /// <summary>
    /// Original endpoints: one dedicated instance, Init on /configure.
    /// </summary>
    private static void MapDedicatedEndpoints(WebApplication app)
    {
        // The instance is created once per process and shared by every request; /configure only
        // initializes it with the given model path and GPU device.
        var client = new WhisperNet();
        app.Lifetime.ApplicationStopping.Register(() => client.Dispose());

        app.MapPost("/configure", ([FromBody] ConfigurationRequest request, CancellationToken token) =>
            {
                Log.Information("Configure: {@request}", request);

                try
                {
                    // Loads the models upon receiving this request, speeding up the first /process request
                    client.Init(request.Configuration, request.FullModelPath, request.GpuDevice);
                    return Results.Ok();
                }
                catch (Exception ex)
                {
                    return Results.BadRequest(new ResultError(ex.Message));
                }
            })
            .Accepts<ConfigurationRequest>("application/json")
            .Produces(200)
            .Produces<ResultError>(500)
            .WithOpenApi();

        app.MapPost("/process", async ([FromBody] ProcessRequest request,
                                       HttpContext context,
                                       CancellationToken token) =>
        {
            context.Response.ContentType = "application/json";

            try
            {
                var floats = client.ConvertBase64ToFloatArray(request.floats);

                await foreach (var data in client.Process(floats, token))
                {
                    // The dedicated mode serializes WhisperResult with Newtonsoft, while shared
                    // mode writes SttResultDto with System.Text.Json, so the two modes produce
                    // differently shaped lines.
                    var json = Newtonsoft.Json.JsonConvert.SerializeObject(new WhisperResult(data)) + "\n";
                    await context.Response.Body.WriteAsync(Encoding.UTF8.GetBytes(json), token);
                    await context.Response.Body.FlushAsync(token);
                }
            }
            catch (Exception ex)
            {
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(new WhisperResult(null, ex.Message)) + "\n";
                await context.Response.Body.WriteAsync(Encoding.UTF8.GetBytes(json), token);
                await context.Response.Body.FlushAsync(token);
            }
        });
    }

    /// <summary>
    /// Field names are the wire contract shared with the engine; do not rename them.
    /// DTW timing is returned per segment.
    /// </summary>
    private static SttSegmentDto ToDto(Whisper.net.SegmentData s) => new SttSegmentDto
    {
        Text           = s.Text,
        StartSeconds   = s.Start.TotalSeconds,
        EndSeconds     = s.End.TotalSeconds,
        Probability    = s.Probability,
        DtwTimestamps  = s.Tokens.Select(t => t.DtwTimestamp).ToArray(),
        // Whisper.net gives each token its DTW time only; a token ends where the next one starts, the last at the segment end.
        DtwEndTimestamps = s.Tokens.Select((t, i) => i + 1 < s.Tokens.Length ? s.Tokens[i + 1].DtwTimestamp : (long)(s.End.TotalMilliseconds / 10)).ToArray(),
        TokenTexts     = s.Tokens.Select(t => t.Text ?? string.Empty).ToArray()
    };

    /// <summary>
    /// Each DTO becomes exactly one UTF-8 line ending in "\n", and the flush after every line
    /// pushes each segment to the client as soon as it is produced.
    /// </summary>
    private static async Task WriteDtoLine(HttpContext context, SttResultDto dto, CancellationToken token)
    {
        var json = System.Text.Json.JsonSerializer.Serialize(dto) + "\n";
        await context.Response.Body.WriteAsync(Encoding.UTF8.GetBytes(json), token);
        await context.Response.Body.FlushAsync(token);
    }

    /// <summary>
    /// When the owner process dies, the server should go with it. A five-second poll is sufficient.
    /// </summary>
    private static void StartOwnerWatchdog(WebApplication app, int ownerPid)
    {
        if (ownerPid < 0)
            return;

        // System.Timers.Timer repeats by default, so the owner check runs every five seconds until
        // the process exits.
        var watchdog = new System.Timers.Timer(TimeSpan.FromSeconds(5));
        watchdog.Elapsed += (_, _) =>
        {
            try
            {
                // GetProcessById throws when no process has that id, which sends a vanished owner
                // to the catch block; HasExited covers an owner whose handle still resolves but
                // has already ended.
                var owner = Process.GetProcessById(ownerPid);
                if (owner == null)
                    throw new Exception("owner == null");
                if (owner.HasExited)
                    throw new Exception($"owner process {ownerPid} has exited with code {owner.ExitCode}; terminating");
            }
            catch (Exception e)
            {
                Log.Debug(e,"watchdog exception: {message}", e.Message);
                // Logs are flushed before shutdown because Environment.Exit ends the process right
                // away, without waiting for the StopAsync call above it to complete.
                Log.CloseAndFlush();
                app.StopAsync();
                Environment.Exit(0);
                throw;
            }
        };
        watchdog.Start();
    }

    private static string? Get(string[] args, string name)
    {
        // The loop stops one short of the end so that a flag given as the last argument, with no
        // value after it, returns null; if a flag is repeated, the first occurrence wins.
        for (var i = 0; i < args.Length - 1; i++)
            if (args[i] == name)
                return args[i + 1];
        return null;
    }

    /// <summary>
    /// For example, "--max-concurrency abc" or a missing flag both yield the fallback, here 2 for
    /// concurrency.
    /// </summary>
    private static int ParseInt(string[] args, string name, int fallback)
        => int.TryParse(Get(args, name), out var value) ? value : fallback;

    /// <summary>
    /// bool.TryParse accepts only "true" or "false" in any letter case, so "--dtw 0" or "--dtw yes"
    /// keeps the fallback.
    /// </summary>
    private static bool ParseBool(string[] args, string name, bool fallback)
        => bool.TryParse(Get(args, name), out var value) ? value : fallback;

    /// <summary>
    /// These records are the JSON bodies and replies; ProcessRequest.floats carries audio samples
    /// as a base64 string, and GpuDevice and FullModelPath matter only in dedicated mode.
    /// </summary>
    public record ConfigurationRequest(WhisperNet.WhisperConfiguration Configuration, int GpuDevice, string FullModelPath);
    public record ProcessRequest(string floats);
    public record WhisperResult(SegmentData? Data, string? Error = null);
    public record ResultError(string Error);
}

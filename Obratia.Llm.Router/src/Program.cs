/*
 * Runs the router as a loopback-only web service on the configured port. It parses options, sets
 * up Serilog and registers the launchers, GPU oracle, scheduler and data plane as singletons. It
 * then starts the scheduler and ties the scheduler's idle-exit request to stopping the host.
 * Requests outside /health must carry the bearer key. Data-plane paths are then forwarded, and the
 * rest reach endpoints that acquire, release or heartbeat job leases and read instance logs.
 */
using Serilog;
using Serilog.Sinks.SystemConsole.Themes;
using System.Text.Json.Serialization;
using Obratia.Llm.Router;

static void Run(string[] args)
{
	const string outputTemplate = "{Timestamp:yy-MM-dd HH:mm:ss} [{ProcessId} {Level:u3}] {Message:lj}{NewLine}{Exception}";
	RouterOptions options = RouterOptions.Parse(args);
	LoggerConfiguration loggerConfiguration = new LoggerConfiguration().MinimumLevel.Debug().EnrichWithPid()
		.WriteTo.Console(Serilog.Events.LogEventLevel.Verbose, outputTemplate, theme: null);
	// A daily-rolling file sink is added only when a log file is given; console output always
	// stays.
	if (!string.IsNullOrEmpty(options.LogFile))
	{
		loggerConfiguration = loggerConfiguration.WriteTo.File(options.LogFile,
			Serilog.Events.LogEventLevel.Verbose, outputTemplate, rollingInterval: RollingInterval.Day);
	}
	Log.Logger = loggerConfiguration.CreateLogger();
	Log.Information("ts-llm-router starting on 127.0.0.1:{port} (spawner pid {pid})", options.Port,
		options.SpawnerPid);

	var builder = WebApplication.CreateBuilder(args);
	// Iterating backward keeps RemoveAt from shifting the sources that are still to be checked.
	for (int j = builder.Configuration.Sources.Count - 1; j >= 0; j--)
	{
		if (builder.Configuration.Sources[j] is Microsoft.Extensions.Configuration.Json.JsonConfigurationSource)
		{
			// Drop appsettings.json / appsettings.<Env>.json. Don't clear the whole chain:
			// the env-var and command-line providers stay.
			builder.Configuration.Sources.RemoveAt(j);
		}
	}
	builder.WebHost.UseUrls("http://127.0.0.1:" + options.Port);

	builder.Logging.ClearProviders();
	// Enums such as BackendKind are read and written as names in request and response JSON.
	builder.Services.Configure<Microsoft.AspNetCore.Http.Json.JsonOptions>(o =>
		o.SerializerOptions.Converters.Add(new JsonStringEnumConverter()));
	builder.Services.AddSingleton(options);
	builder.Services.AddSingleton<IGpuOracle, GpuManagerOracle>();
	builder.Services.AddSingleton<LlamaServerLauncher>();
	builder.Services.AddSingleton<WhisperServerLauncher>();
	builder.Services.AddSingleton<OnnxServerLauncher>();
	builder.Services.AddSingleton<IInstanceLauncher>((sp) => new KindedInstanceLauncher(
		sp.GetRequiredService<LlamaServerLauncher>(),
		sp.GetRequiredService<WhisperServerLauncher>(),
		sp.GetRequiredService<OnnxServerLauncher>()));
	builder.Services.AddSingleton((sp) => new InstanceScheduler(
		sp.GetRequiredService<IInstanceLauncher>(),
		sp.GetRequiredService<IGpuOracle>(),
		sp.GetRequiredService<RouterOptions>(),
		null));
	builder.Services.AddHttpForwarder();
	builder.Services.AddSingleton<DataPlane>();

	WebApplication app = builder.Build();

	InstanceScheduler scheduler = app.Services.GetRequiredService<InstanceScheduler>();
	var lifetime = app.Services.GetRequiredService<IHostApplicationLifetime>();
	// Self-exit when the scheduler has been idle past grace.
	scheduler.IdleExitRequested += (() =>
	{
		Log.Information("ts-llm-router idle past grace; exiting");
		lifetime.StopApplication();
	});
	scheduler.Start(TimeSpan.FromSeconds(5.0));
	// The scheduler is disposed when the host begins stopping, including after an idle exit.
	lifetime.ApplicationStopping.Register((() => scheduler.Dispose()));

	// This check runs before the forwarding middleware, so forwarded traffic also needs the key;
	// paths under /health skip it.
	app.Use(async (ctx, next) =>
	{
		if (ctx.Request.Path.StartsWithSegments("/health"))
		{
			await next();
		}
		else
		{
			string auth = ctx.Request.Headers.Authorization.ToString();
			string expected = "Bearer " + options.ApiKey;
			// The header must equal "Bearer " plus the key exactly and case-sensitively; anything
			// else gets a 401 with a JSON error.
			if (!string.Equals(auth, expected, StringComparison.Ordinal))
			{
				ctx.Response.StatusCode = 401;
				await ctx.Response.WriteAsJsonAsync(new ErrorResponse("unauthorized"));
			}
			else
			{
				await next();
			}
		}
	});

	DataPlane dataPlane = app.Services.GetRequiredService<DataPlane>();
	app.Use(async (ctx, next) =>
	{
		// Forward paths are handled entirely by DataPlane and never reach the mapped endpoints.
		if (dataPlane.IsForwardPath(ctx.Request.Path))
		{
			await dataPlane.ForwardAsync(ctx);
		}
		else
		{
			await next();
		}
	});

	app.MapGet("/health", () => Results.Ok(new
	{
		status = "ok",
	}));

	app.MapPost("/acquire", async (AcquireRequest req, CancellationToken token) =>
	{
		// A missing jobId is rejected with a 400 before the scheduler is called.
		if (string.IsNullOrEmpty(req.JobId))
		{
			return Results.BadRequest(new ErrorResponse("jobId required"));
		}
		try
		{
			AcquireResult result = await scheduler.AcquireAsync(
				new AcquireOptions(req.Model, req.Kind, req.MultiModal, req.UseGpu, req.UseDtwTiming,
					req.AllowDuplicateModelInstances, req.RequireGpu, req.Onnx), req.JobId, token);
			return Results.Ok(new AcquireResponse
			{
				InstanceId = result.InstanceId,
				GpuDevices = result.GpuDevices,
				InstanceUrl = result.InstanceUrl,
			});
		}
		catch (OperationCanceledException)
		{
			// Cancellation returns status 499, which keeps it apart from other failures; those are
			// logged and return their message with a 503.
			return Results.StatusCode(499);
		}
		catch (Exception ex)
		{
			Log.Warning(ex, "acquire failed: {message}", ex.Message);
			return Results.Json(new ErrorResponse(ex.Message), statusCode: 503);
		}
	});

	app.MapPost("/release", async (ReleaseRequest req, CancellationToken token) =>
	{
		if (string.IsNullOrEmpty(req.JobId))
		{
			return Results.BadRequest(new ErrorResponse("jobId required"));
		}
		// Answers 200 once ReleaseAsync completes without throwing.
		await scheduler.ReleaseAsync(req.JobId, token);
		return Results.Ok();
	});

	app.MapPost("/heartbeat", async (HeartbeatRequest req, CancellationToken token) =>
	{
		if (string.IsNullOrEmpty(req.JobId))
		{
			return Results.BadRequest(new ErrorResponse("jobId required"));
		}
		bool touched = await scheduler.HeartbeatAsync(req.JobId, token);
		// Returns a 404 when the scheduler found no lease for the job to refresh.
		return touched ? Results.Ok() : Results.NotFound(new ErrorResponse("no active lease for job"));
	});

	app.MapGet("/instances/{id}/logs", async (string id, CancellationToken token) =>
	{
		// Asks for up to 500 log lines and returns them joined by newlines as plain text.
		IReadOnlyList<string> logLines = await scheduler.InstanceLogsAsync(id, 500, token);
		return Results.Text(string.Join('\n', logLines));
	});

	app.Run();
}
Run(args);

using System.Collections.Concurrent;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Serilog;
using Obratia.Llm;

namespace Obratia.OnnxServer;

/// <summary>
/// The ts-onnx-server host: one ONNX model behind a tiny embed endpoint, with an owner-process watchdog and
/// per-job attribution through the <c>X-Zoidberg-Job</c> header.
///
/// The endpoint contract: POST /onnx/embed takes a little-endian float32 PCM clip and returns the raw dim*4
/// embedding — 204 NoContent when the clip is below the embedder's minimum length (the caller keeps its own
/// default embedding for it). POST /onnx/release logs the ONNX time attributed to the job named in the job
/// header and drops its record. GET /health and GET /onnx/info are supervisor plumbing.
/// </summary>
internal static class OnnxServerHost
{
    private const string JobHeader = "X-Zoidberg-Job";

    public static void Run(string[] args, OnnxServerOptions options)
    {
        if (options.Kind != OnnxModelKind.SpeakerEmbedder)
            throw new NotSupportedException($"ONNX model kind {options.Kind} is not served yet");
        var embedderHost = new SharedEmbedderHost(options);

        var builder = WebApplication.CreateBuilder(args);

        // Walk backwards so RemoveAt does not shift sources still to be checked; removing the JSON
        // sources leaves this server configured only from its arguments and the remaining
        // providers.
        for (var i = builder.Configuration.Sources.Count - 1; i >= 0; i--)
            if (builder.Configuration.Sources[i] is Microsoft.Extensions.Configuration.Json.JsonConfigurationSource)
                builder.Configuration.Sources.RemoveAt(i);

        // Framework logging is dropped so output goes only through the Serilog logger configured
        // at startup.
        builder.Logging.ClearProviders();
        var app = builder.Build();

        // The model is disposed when the host begins stopping, not when Run returns.
        app.Lifetime.ApplicationStopping.Register(embedderHost.Dispose);
        // A negative owner pid disables the watchdog.
        StartOwnerWatchdog(options.OwnerPid);

        var apiKey = options.ApiKey;
        if (!string.IsNullOrEmpty(apiKey))
        {
            // The whole header must match exactly, including the "Bearer " prefix and case.
            var expected = $"Bearer {apiKey}";
            app.Use(async (ctx, next) =>
            {
                // Health stays open for local supervisors and liveness probes.
                if (ctx.Request.Path.StartsWithSegments("/health")
                    || string.Equals(ctx.Request.Headers.Authorization.ToString(), expected, StringComparison.Ordinal))
                {
                    await next();
                    return;
                }

                // Short-circuits without calling next, so rejected requests never reach an
                // endpoint and get no body.
                ctx.Response.StatusCode = StatusCodes.Status401Unauthorized;
            });
        }

        app.MapGet("/health", () => Results.Ok(new { status = "ok" }));

        app.MapGet("/onnx/info", () => Results.Ok(embedderHost.Info));

        app.MapPost("/onnx/embed", async ctx =>
        {
            // A missing header yields an empty job id, and its embeddings are still recorded under
            // that empty key.
            var jobId = ctx.Request.Headers[JobHeader].ToString();

            float[] samples;
            try
            {
                samples = await ReadSamplesAsync(ctx.Request, ctx.RequestAborted);
            }
            catch (InvalidDataException e)
            {
                ctx.Response.StatusCode = StatusCodes.Status400BadRequest;
                await ctx.Response.WriteAsync(e.Message);
                return;
            }

            // Null means the clip was below the embedder's minimum length.
            float[]? embedding;
            try
            {
                embedding = await embedderHost.EmbedAsync(jobId, samples, ctx.RequestAborted);
            }
            catch (OperationCanceledException)
            {
                // Cancellation can come from the gate wait or from reading, so a dropped client
                // also frees its queue slot.
                return; // the client went away — nothing to send back
            }
            catch (Exception e)
            {
                Log.Error(e, "embed failed for job {job} ({n} samples): {message}", jobId, samples.Length, e.Message);
                ctx.Response.StatusCode = StatusCodes.Status500InternalServerError;
                await ctx.Response.WriteAsync(e.Message);
                return;
            }

            if (embedding == null)
            {
                ctx.Response.StatusCode = StatusCodes.Status204NoContent; // below the minimum: caller keeps its default
                return;
            }

            // Floats are sent in host byte order; the endpoint promises little-endian, which holds
            // on little-endian hosts.
            var bytes = MemoryMarshal.AsBytes(embedding.AsSpan()).ToArray();
            ctx.Response.ContentType = "application/octet-stream";
            ctx.Response.ContentLength = bytes.Length;
            await ctx.Response.Body.WriteAsync(bytes, ctx.RequestAborted);
        });

        app.MapPost("/onnx/release", (HttpContext ctx) =>
        {
            var jobId = ctx.Request.Headers[JobHeader].ToString();
            // Without a job id nothing is released, yet the call still answers 200.
            if (!string.IsNullOrEmpty(jobId))
                embedderHost.Release(jobId);
            return Results.Ok();
        });

        app.Run();
    }

    /// <summary>
    /// Read the raw little-endian float32 body. A declared Content-Length within the server's request body
    /// limit lets the exact byte buffer be filled off the wire directly; other bodies are first collected in
    /// a memory stream, which grows only with the bytes actually received.
    /// </summary>
    internal static async Task<float[]> ReadSamplesAsync(HttpRequest request, CancellationToken token)
    {
        byte[] bytes;
        var bodyLimit = request.HttpContext.Features.Get<IHttpMaxRequestBodySizeFeature>()?.MaxRequestBodySize;
        // The declared length is trusted only when a body limit exists and both it and
        // Array.MaxLength bound it, so a huge header cannot force a huge allocation up front.
        if (request.ContentLength is { } length && bodyLimit is { } max && length <= max && length <= Array.MaxLength)
        {
            if (length % 4 != 0)
                throw new InvalidDataException($"body length {length} is not a whole number of float32 samples");
            bytes = new byte[length];
            // ReadExactlyAsync throws if the body ends before the declared length.
            await request.Body.ReadExactlyAsync(bytes, token);
        }
        else
        {
            using var ms = new MemoryStream();
            await request.Body.CopyToAsync(ms, token);
            // A body of 10 bytes is rejected here because 10 is not a multiple of 4.
            if (ms.Length % 4 != 0)
                throw new InvalidDataException($"body length {ms.Length} is not a whole number of float32 samples");
            bytes = ms.ToArray();
        }

        var samples = new float[bytes.Length / 4];
        // BlockCopy copies raw bytes, so 8 bytes become 2 floats in host byte order.
        Buffer.BlockCopy(bytes, 0, samples, 0, bytes.Length);
        return samples;
    }

    private static void StartOwnerWatchdog(int ownerPid)
    {
        if (ownerPid < 0)
            return;

        // The owner is polled every 5 seconds, so the server can outlive it by up to about that
        // long.
        var timer = new System.Timers.Timer(TimeSpan.FromSeconds(5));
        timer.Elapsed += (_, _) =>
        {
            try
            {
                // GetProcessById throws once the pid is gone, which the catch below treats the
                // same as HasExited.
                using var owner = Process.GetProcessById(ownerPid);
                if (owner.HasExited)
                    throw new Exception($"owner process {ownerPid} has exited");
            }
            catch (Exception e)
            {
                Log.Information("owner {pid} gone ({message}); terminating", ownerPid, e.Message);
                // Flush before Environment.Exit, because exiting skips the finally in main.
                Log.CloseAndFlush();
                Environment.Exit(0);
            }
        };
        timer.Start();
    }
}

using System.Net;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text;
using Microsoft.AspNetCore.Http;
using Serilog;
using Obratia.Llm.Router;
using Yarp.ReverseProxy.Forwarder;

namespace Obratia.Llm.Router;

/// <summary>
/// The inference data-plane forwarder. Raw-forwards the OpenAI-compatible request paths to the
/// launched <c>llama-server</c> / <c>whisper-server</c> child over the router's pooled
/// <see cref="HttpMessageInvoker"/>, streaming chunks through without buffering.
///
/// Auth model: a launched child's key is its per-launch <see cref="Guid"/>. Every forwarded
/// request's <c>Authorization</c> header is overwritten with <c>Bearer {childKey}</c> so the
/// child accepts it.
///
/// Model coupling: the data-plane forwarder carries NO per-model resolution of any kind — it
/// resolves the pinned <see cref="LlmInstance"/>, authenticates, and forwards; the child holds
/// the model.
/// </summary>
public sealed class DataPlane
{
    /// <summary>Paths the catch-all forwarder owns: the exact raw-forward surface.</summary>
    public static readonly string[] ForwardPaths =
        ["/v1/chat/completions", "/v1/messages/count_tokens", "/v1/embeddings", "/completion",
         "/apply-template", "/configure", "/process", "/onnx"];

    /// <summary>Endpoints forwarded with <c>id_slot</c> injection when the job's pin carries a slot.</summary>
    private static readonly string[] SlotPinPaths = ["/v1/chat/completions", "/completion"];

    /// <summary>
    /// Request bodies up to this size are buffered in memory so a retry can replay them;
    /// larger bodies spill to disk.
    /// </summary>
    private const int MaxInMemoryBufferBytes = 8 * 1024 * 1024;

    /// <summary>How many times a transient forward failure is retried before giving up.</summary>
    private const int MaxTransientRetries = 3;

    private readonly IHttpForwarder _forwarder;
    private readonly InstanceScheduler _scheduler;
    private readonly HttpMessageInvoker _invoker;
    private readonly HttpMessageInvoker _onnxInvoker;
    private readonly ForwarderRequestConfig _config;

    /// <summary>
    /// The child's log tail is worth dumping for every forward error except none, a canceled
    /// request and a failure of the caller to take the response body.
    /// </summary>
    private static bool WarrantsChildTail(ForwarderError error) =>
        !(error == ForwarderError.None ||
          error == ForwarderError.RequestCanceled ||
          error == ForwarderError.ResponseBodyClient);

    /// <param name="options">
    /// The router <see cref="RouterOptions"/>; the pooled forwarder client is sized slightly above
    /// the configured <c>ParallelSlots</c> per child so concurrent jobs reuse connections without
    /// exhausting ephemeral ports.
    /// </param>
    public DataPlane(IHttpForwarder forwarder, InstanceScheduler scheduler, RouterOptions options)
    {
        _forwarder = forwarder;
        _scheduler = scheduler;

        var handler = new SocketsHttpHandler
        {
            // Pooled, keep-alive client (NOT the singleton client which manages only its own pool —
            // here we own one SHARED invoker for the whole data plane so all children share pooling).
            PooledConnectionIdleTimeout = TimeSpan.FromSeconds(2),
            PooledConnectionLifetime = TimeSpan.FromMinutes(5),
            MaxConnectionsPerServer = Math.Max(1, options.ParallelSlots) + 2,
            UseProxy = false,
            AllowAutoRedirect = false,
            // Never transparently decompress: we stream child bytes (SSE) straight through.
            AutomaticDecompression = DecompressionMethods.None,
            ConnectCallback = static async (ctx, ct) =>
            {
                // NoDelay sends small streamed chunks immediately instead of holding them back for
                // coalescing.
                var socket = new Socket(SocketType.Stream, ProtocolType.Tcp) { NoDelay = true };
                try
                {
                    await socket.ConnectAsync(ctx.DnsEndPoint, ct).ConfigureAwait(false);
                    return new NetworkStream(socket, ownsSocket: true);
                }
                catch
                {
                    // The socket is disposed only on a failed connect; on success the
                    // NetworkStream owns it and closes it.
                    socket.Dispose();
                    throw;
                }
            },
        };
        _invoker = new HttpMessageInvoker(handler);
        // ONNX children get their own, larger pool; only the connect callback is shared.
        _onnxInvoker = new HttpMessageInvoker(new SocketsHttpHandler
        {
            PooledConnectionIdleTimeout = TimeSpan.FromSeconds(60),
            PooledConnectionLifetime = TimeSpan.FromMinutes(10),
            MaxConnectionsPerServer = 64,
            UseProxy = false,
            AllowAutoRedirect = false,
            AutomaticDecompression = DecompressionMethods.None,
            ConnectCallback = handler.ConnectCallback,
        });

        _config = new ForwarderRequestConfig
        {
            // Streaming inference responses can legitimately run for many minutes; never cut a
            // streaming body mid-flight.
            ActivityTimeout = Timeout.InfiniteTimeSpan,
        };
    }

    /// <summary>True if the request path is one of the data-plane's owned prefixes.</summary>
    public bool IsForwardPath(PathString path) =>
        ForwardPaths.Any(p => path.StartsWithSegments(p));

    /// <summary>
    /// Forwards one data-plane request to the instance pinned for the caller's job.
    ///
    /// Routing sequence:
    /// <list type="number">
    ///   <item>Read <c>job</c> from the <c>X-Zoidberg-Job</c> header (→ 400 when missing).</item>
    ///   <item><see cref="InstanceScheduler.ResolveForJobAsync"/> → the pinned instance, or
    ///         404 directing the caller to acquire first when none is launched.</item>
    ///   <item>Forward to the launched child's URL.</item>
    ///   <item>Inject per-request <c>id_slot</c> when the pin carries a slot: JSON-patch the body
    ///         before forwarding.</item>
    ///   <item>Overwrite the <c>Authorization</c> header with <c>Bearer {childKey}</c>; drop the
    ///         <c>X-Zoidberg-Job</c> header on the child leg except for the kinds that keep it.</item>
    ///   <item>Transient failures before the response has started are retried up to
    ///         <see cref="MaxTransientRetries"/> times with a short, growing backoff.</item>
    /// </list>
    /// Error shaping: <c>502</c> with the exception message when the forwarder throws; other
    /// forward errors are logged, together with the child's last captured output lines unless the
    /// failure was the caller's, and the status set by the forwarder is returned.
    /// </summary>
    /// <param name="context">The incoming request context; the response is copied back from the child.</param>
    public async Task ForwardAsync(HttpContext context)
    {
        var jobValues = context.Request.Headers["X-Zoidberg-Job"];
        // The header may repeat; ToString joins every value, so only an absent or empty header
        // counts as missing.
        var jobId = jobValues.ToString();
        if (string.IsNullOrEmpty(jobId))
        {
            context.Response.StatusCode = (int)System.Net.HttpStatusCode.BadRequest;
            await context.Response.WriteAsJsonAsync(new ErrorResponse("missing X-Zoidberg-Job header"));
            return;
        }

        ResolvedJob? pin;
        try
        {
            // A caller that disconnects while the pin is being resolved gets no response at all,
            // because there is no one left to read it.
            pin = await _scheduler.ResolveForJobAsync(jobId, context.RequestAborted);
        }
        catch (OperationCanceledException)
        {
            return;
        }
        // This covers both a job with no pin and a pinned instance whose child has not been
        // launched; either way the caller must acquire first.
        if (pin?.Instance.Launched is null)
        {
            context.Response.StatusCode = (int)System.Net.HttpStatusCode.NotFound;
            await context.Response.WriteAsJsonAsync(new ErrorResponse(
                $"no active instance for job {jobId}; acquire first"));
            return;
        }
        var inst = pin.Instance;

        // Trimming the slash keeps the prefix from doubling it when the forwarder appends the
        // request path.
        var prefix = inst.Launched.Url.TrimEnd('/');
        // Model coupling: the forward sequence carries NO per-model resolution of any kind. The
        // pinned instance was resolved above (by the job's pin); every child gets
        // `Bearer {launch key}`, the job header is kept on the child leg only for these backend
        // kinds, and the request is otherwise forwarded exactly as sent — the child holds the model.
        var keepJobHeader = inst.Kind is BackendKind.Whisper or BackendKind.Onnx;
        // One transformer per request, because the key and the job-header rule both depend on the
        // pinned instance.
        var childAuth = new ChildAuthTransformer(inst.Launched.ApiKey, keepJobHeader: keepJobHeader);
        // ONNX children use the separate pool so that their traffic never competes with the llama
        // children's smaller connection cap.
        var invoker = inst.Kind == BackendKind.Onnx ? _onnxInvoker : _invoker;

        // Per-request slot pinning: on the slot-pinned endpoints, inject `id_slot` into the JSON
        // body when the job's pin carries a slot.
        var injectRoutingSlot = pin.Slot >= 0 && SlotPinPaths.Any(p => context.Request.Path.StartsWithSegments(p));
        // -1 is the "no slot" value that InjectIdSlotIntoRequestAsync treats as a no-op.
        var leaseSlot = injectRoutingSlot ? pin.Slot : -1;
        if (injectRoutingSlot)
        {
            // Reads the whole body, patches in id_slot and replaces context.Request.Body with a
            // seekable in-memory copy, so a retry can rewind it.
            await InjectIdSlotIntoRequestAsync(context, leaseSlot);
        }
        else
        {
            // Buffer the body so a transient retry can rewind and replay it.
            context.Request.EnableBuffering(bufferThreshold: MaxInMemoryBufferBytes);
        }
        // This assignment must happen before the retry loop, because the loop only rewinds the
        // body. It works only because both branches above left a seekable or buffered body.
        ForwarderError error;
        try
        {
            error = await _forwarder.SendAsync(
                context, prefix, invoker, _config, childAuth);

            // A retry is allowed only while nothing has reached the caller. After HasStarted the
            // status and headers are already sent, so a replay would corrupt the response.
            for (var attempt = 0;
                 attempt < MaxTransientRetries &&
                 error != ForwarderError.None &&
                 !context.Response.HasStarted &&
                 IsTransient(error);
                 attempt++)
            {
                if (context.Request.Body.CanSeek)
                    context.Request.Body.Position = 0;
                // This undoes what the failed attempt set, so the next SendAsync starts from a
                // clean response rather than leftover error headers.
                context.Response.StatusCode = StatusCodes.Status200OK;
                context.Response.Headers.Clear();
                // The backoff grows linearly: 250, 500 and 750 ms, at most 1.5 s in total over
                // three retries. The delay honours RequestAborted, so a disconnect during the wait
                // ends up in the cancellation catch below.
                await Task.Delay(TimeSpan.FromMilliseconds(250 * (attempt + 1)), context.RequestAborted)
                          .ConfigureAwait(false);
                Log.Debug("data-plane transient {error} to {prefix}; retry {n}", error, prefix, attempt + 1);
                error = await _forwarder.SendAsync(context, prefix, invoker, _config, childAuth);
            }
        }
        catch (OperationCanceledException)
        {
            // Caller disconnected; nothing to write.
            return;
        }
        catch (Exception e) // a faulted forwarder must still yield a readable error, never a silent drop
        {
            // The tail is logged before the response is written, so the child output is kept even
            // if writing the 502 itself fails.
            LogChildTailOnFailure(inst, jobId, $"data-plane forward to {prefix} threw: {e.Message}");
            if (!context.Response.HasStarted)
            {
                context.Response.StatusCode = StatusCodes.Status502BadGateway;
                await context.Response.WriteAsJsonAsync(new ErrorResponse(
                    $"router forward error: {e.Message}"));
            }
            return;
        }
        // Once the response has started, the forwarder has already shaped what the caller sees, so
        // the handler adds nothing further.
        if (error != ForwarderError.None && !context.Response.HasStarted)
        {
            var errorFeature = context.Features.Get<IForwarderErrorFeature>();
            Log.Warning("data-plane forward to {prefix} failed: {error} ({ex})",
                        prefix, error, errorFeature?.Exception?.Message);
            // On a child failure the captured stdout/stderr is pure signal: dump its tail into the
            // router's structured log unless the failure was the caller's.
            if (WarrantsChildTail(error))
                LogChildTailOnFailure(
                    inst,
                    jobId,
                    $"{error}: {errorFeature?.Exception?.Message}");
        }
    }

    /// <summary>
    /// Log the child's last captured output lines into the router's structured log on a forward
    /// failure. Best-effort: a tail that cannot be read is logged as empty rather than throwing
    /// over the real failure.
    /// </summary>
    private static void LogChildTailOnFailure(LlmInstance inst, string jobId, string detail)
    {
        IReadOnlyList<string> tail;
        try
        {
            // A child that was never launched, or one whose tail read throws, both fall through to
            // the "no log tail" message.
            tail = inst.Launched?.LogTail(FailureLogTailLines) ?? [];
        }
        catch
        {
            tail = [];
        }
        if (tail.Count == 0)
        {
            Log.Error("child-tail: forward failed for job {job} ({detail}); no log tail for child {id} ({model})",
                      jobId, detail, inst.Id, inst.Model);
            return;
        }
        Log.Error("child-tail: forward failed for job {job} ({detail}); last {n} log lines from child {id} ({model}):\n{tail}",
                  jobId, detail, tail.Count, inst.Id, inst.Model, string.Join('\n', tail));
    }

    /// <summary>Forward failures worth another attempt: send errors, timeouts and
    /// destination-side body faults.</summary>
    private static bool IsTransient(ForwarderError error) =>
        error is ForwarderError.Request or ForwarderError.RequestTimedOut
              or ForwarderError.RequestBodyDestination or ForwarderError.ResponseBodyCanceled;

    /// <summary>Number of the child's last captured output lines logged on a forward failure.</summary>
    private const int FailureLogTailLines = 40;

    public static void ApplyChildAuth(HttpRequestMessage proxyRequest, Guid childKey, bool keepJobHeader = false)
    {
        // This replaces any Authorization header the caller sent, so the caller's own credential
        // never reaches the child.
        proxyRequest.Headers.Authorization = new AuthenticationHeaderValue("Bearer", childKey.ToString());
        // The job header is internal routing data; only the kinds chosen in ForwardAsync see it.
        if (!keepJobHeader)
            proxyRequest.Headers.Remove("X-Zoidberg-Job");
    }

    /// <summary>
    /// Injects <c>"id_slot": slot</c> as the first member of the incoming JSON object body, so the
    /// child pins the request to that slot. The body is replaced by an in-memory copy. No-op for a
    /// negative slot; a body that is not a JSON object is passed through unchanged.
    /// </summary>
    /// <remarks>Public for tests.</remarks>
    public static async ValueTask InjectIdSlotIntoRequestAsync(HttpContext context, int slot)
    {
        // A negative slot returns before the body is read, so the request stream stays untouched
        // and unbuffered.
        if (slot < 0) return;

        var body = context.Request.Body;
        // The rewind matters when the body was already buffered and read once; a non-seekable body
        // is read from where it stands.
        if (body.CanSeek) body.Position = 0;
        await using var buffer = new MemoryStream();
        await body.CopyToAsync(buffer);
        byte[] raw = buffer.ToArray();
        int len = raw.Length;
        int start = 0;
        while (start < len && IsWs(raw[start])) start++;
        // A non-object body, such as an empty body or an array, is still copied into memory, so it
        // can be replayed on a retry.
        if (start >= len || raw[start] != (byte)'{')
        {
            context.Request.Body = new MemoryStream(raw, writable: false);
            context.Request.ContentLength = len;
            return;
        }
        int p = start + 1;
        while (p < len && IsWs(raw[p])) p++;
        // An empty object gets no trailing comma. For example, `{}` becomes `{"id_slot":3}`
        // instead of the invalid `{"id_slot":3,}`.
        bool emptyObject = p < len && raw[p] == (byte)'}';
        // The text replaces the opening brace. For example, `  {"a":1}` with slot 2 becomes
        // `{"id_slot":2,"a":1}`, and the leading whitespace is dropped. The patched body is 11
        // bytes longer than the original minus its leading whitespace.
        byte[] inject = Encoding.UTF8.GetBytes(emptyObject
            ? $"{{\"id_slot\":{slot}"
            : $"{{\"id_slot\":{slot},");
        // The remaining bytes are everything after the opening brace, copied verbatim, including
        // any existing id_slot member.
        int rest = len - (start + 1);
        byte[] patched = new byte[inject.Length + rest];
        Buffer.BlockCopy(inject, 0, patched, 0, inject.Length);
        Buffer.BlockCopy(raw, start + 1, patched, inject.Length, rest);
        context.Request.Body = new MemoryStream(patched, writable: false);
        // ContentLength must match the patched length, or the child would read a truncated or
        // over-long body.
        context.Request.ContentLength = patched.Length;
    }

    /// <summary>
    /// These are the four JSON whitespace bytes; a UTF-8 BOM is not skipped and makes the body pass
    /// through unpatched.
    /// </summary>
    internal static bool IsWs(byte b) => b is (byte)' ' or (byte)'\n' or (byte)'\r' or (byte)'\t';

    /// <summary>Sets the child's launch key on every forwarded request.</summary>
    private sealed class ChildAuthTransformer : HttpTransformer
    {
        private readonly Guid _childKey;
        private readonly bool _keepJobHeader;

        public ChildAuthTransformer(Guid childKey, bool keepJobHeader)
        {
            _childKey = childKey;
            _keepJobHeader = keepJobHeader;
        }

        public override async ValueTask TransformRequestAsync(
            HttpContext httpContext, HttpRequestMessage proxyRequest,
            string destinationPrefix, CancellationToken cancellationToken)
        {
            // The base transform copies the request headers first, so the auth override below is
            // applied last and wins.
            await base.TransformRequestAsync(httpContext, proxyRequest, destinationPrefix, cancellationToken);
            ApplyChildAuth(proxyRequest, _childKey, _keepJobHeader);
        }
    }
}

using System.Net.Http.Json;
using Serilog;
using Obratia.Llm;

/// <summary>
/// Client that connects model instances of the app to one shared llama.cpp router.
/// Each model is served through an alias the router picks, on one or more GPUs.
/// Models the router does not support are loaded on a dedicated instance instead.
/// </summary>
public class SharedLlamaServerClient : ILlmClient
{
    /// <summary>
    /// Passed as the duplicate flag to PickAliasForModel for every model this client loads.
    /// </summary>
    private readonly int _routerPort;
    private readonly bool _allowDuplicate;

    public SharedLlamaServerClient(int routerPort, bool allowDuplicate)
    {
        _routerPort = routerPort;
        _allowDuplicate = allowDuplicate;
    }

    public async Task<ILlmModel> LoadModel(string basePath, LlmModels model, int maxContext,
        bool? useGpu, Action<int?> downloadProgress, CancellationToken token,
        bool multiModal = false, int parallelSlots = 1)
    {
        // Runs before the sharing check, so the files are on disk whichever path ends up serving
        // the model.
        await EnsureDownloaded(basePath, model, token, downloadProgress);

        (bool supported, string reason) =
            await SharedLlamaRouter.SupportsModel(model, multiModal, useGpu, token);
        if (!supported)
        {
            Log.Warning("model {model} ineligible for sharing: {reason}; falling back to dedicated instance",
                model, reason);
            // The dedicated fallback gets every argument. The shared path below never uses
            // maxContext or parallelSlots.
            return await new LlamaServerClient().LoadModel(basePath, model, maxContext,
                useGpu, downloadProgress, token, multiModal, parallelSlots);
        }

        SharedLlamaRouter router = SharedLlamaRouter.GetOrCreate(_routerPort, basePath);
        // Must finish before PickAliasForModel, which is asked of a running router.
        await router.EnsureStarted(token);
        (string alias, int[] gpuDevices) =
            await router.PickAliasForModel(model, multiModal, _allowDuplicate, token);

        Log.Information("shared router using alias {alias} for {model} on gpus [{gpus}]", alias, model,
            string.Join(',', gpuDevices));
        // The returned model starts its heartbeat task at once. The caller must Dispose it to stop
        // that task.
        return new SharedLlamaServerModel(router, model, alias, gpuDevices);
    }

    private static async Task EnsureDownloaded(string basePath, LlmModels model,
        CancellationToken token, Action<int?> downloadProgress)
    {
        GgmlModelInfo modelInfo = GgmlModelInfo.GetModel(model.ToString())
            ?? throw new Exception($"unknown model {model}");
        // Captured by the logging callback and shared across all files of the model. A later file
        // logs nothing until it passes the highest percentage already logged.
        int progressPct = 0;
        foreach (ModelFile modelFile in modelInfo.Files)
        {
            string modelPath = Path.Combine(basePath, GgmlModelInfo.GetFileName(modelFile));
            // Files that already validate are skipped, so a rerun only fetches the ones that are
            // missing or fail validation.
            if (!await Downloader.Validate(modelPath, modelFile, token))
            {
                string dir = Path.GetDirectoryName(modelPath);
                if (!string.IsNullOrEmpty(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                // A caller-supplied callback replaces the logging one entirely. A false result
                // aborts with the failing file's name.
                if (!await Downloader.Download(modelFile, modelPath, token, downloadProgress ?? (p =>
                {
                    // Null or non-increasing reports are ignored, so repeats do not flood the log.
                    if (p.HasValue && p > progressPct)
                    {
                        progressPct = p.Value;
                        Log.Information($"LLM download progress: {progressPct}%");
                    }
                })))
                {
                    throw new Exception("failed to download " + modelFile.Name);
                }
            }
        }
    }
}

/// <summary>
/// Per-dispatch LLM model handle bound to one alias on the shared router. Sessions
/// carry the alias as their request "model" so the router routes them to the right
/// instance.
///
/// A background heartbeat keeps the instance's idle cleanup from ejecting
/// the model while a long job has no in-flight LLM call.
/// </summary>
public class SharedLlamaServerModel : ILlmModel, IDisposable
{
    /// <summary>
    /// The loop checks this often, so a heartbeat can land up to 3 s after the window runs out.
    /// </summary>
    private const int HeartbeatCheckIntervalSeconds = 3;

    private readonly SharedLlamaRouter _router;
    private readonly LlmModels _model;
    private readonly string _alias;
    private readonly int[] _gpuDevices;

    // Stopwatch timestamp of the most recent successful request to the router on
    // behalf of this dispatch. Heartbeats only fire when the gap since the last
    // activity reaches the window.
    private long _lastServerActivityTicks;

    // Stays below the router's idle-sleep window so the instance is not put to sleep.
    private int HeartbeatActivityWindowSeconds
    {
        get
        {
            int idleSeconds = SharedLlamaRouter.SleepIdleSecondsRouterCli;
            // With a 60 s idle window the heartbeat window is 55 s, so a heartbeat goes out by 58
            // s. Below 10 s idle the window stays at 5 s.
            return Math.Max(idleSeconds - 5, 5);
        }
    }

    /// <summary>
    /// Concurrent-request cap the router pins for every shared model.
    /// </summary>
    public int ParallelSlots => SharedLlamaRouter.ParallelSlotsFixed;

    private readonly LlmMetrics _perJobMetrics = new LlmMetrics();

    private readonly Task _heartbeatTask;
    private readonly CancellationTokenSource _heartbeatCts = new CancellationTokenSource();
    private int _heartbeatSent;

    // Snapshot of the router's connection count when this dispatch was
    // opened, so the dispose-time log shows how many router connections
    // this job caused.
    private readonly long _startConnectionCount;

    public SharedLlamaServerModel(SharedLlamaRouter router, LlmModels model, string alias, int[] gpuDevices)
    {
        _router = router;
        _model = model;
        _alias = alias;
        _gpuDevices = gpuDevices;

        // Initialise as "old" so the heartbeat fires on its very first check
        // rather than waiting a full window.
        _lastServerActivityTicks = System.Diagnostics.Stopwatch.GetTimestamp()
            - (HeartbeatActivityWindowSeconds * System.Diagnostics.Stopwatch.Frequency);

        // Taken before the heartbeat task starts, so heartbeat connections count toward this job.
        _startConnectionCount = router.ConnectionCount;

        // Runs from construction until Dispose cancels the token.
        _heartbeatTask = Task.Run(() => HeartbeatLoop(_heartbeatCts.Token));
    }

    /// <summary>
    /// Called by chat sessions after each successful API call so the heartbeat
    /// loop knows the server is already keeping this instance alive.
    /// </summary>
    internal void MarkActivity()
    {
        // Both sessions and successful heartbeats call this. Each call pushes the next heartbeat a
        // full window later.
        _lastServerActivityTicks = System.Diagnostics.Stopwatch.GetTimestamp();
    }

    /// <summary>
    /// Background loop: every HeartbeatCheckIntervalSeconds, if no session
    /// has reported activity in the last HeartbeatActivityWindowSeconds, send
    /// a minimal /v1/chat/completions request to touch the server-side idle
    /// counter. Failed requests are logged and probing continues until cancelled.
    /// </summary>
    private async Task HeartbeatLoop(CancellationToken token)
    {
        // An empty request with max_tokens=0, routed by alias.
        ChatCompletionRequest request = new ChatCompletionRequest
        {
            messages = new List<Message>
            {
                new Message
                {
                    role = "user",
                    content = new List<Content>
                    {
                        new TextContent {type = "text", text = string.Empty}
                    }
                }
            },
            max_tokens = 0,
            model = _alias
        };

        while (!token.IsCancellationRequested)
        {
            try
            {
                if (System.Diagnostics.Stopwatch.GetElapsedTime(_lastServerActivityTicks) >=
                        TimeSpan.FromSeconds(HeartbeatActivityWindowSeconds))
                {
                    using HttpResponseMessage response = await _router.Client.PostAsJsonAsync(
                        _router.Url + "v1/chat/completions", request, token);
                    // Counted even on an error status. Only success refreshes activity, so a
                    // failed heartbeat is retried on the next check.
                    _heartbeatSent++;
                    if (response.IsSuccessStatusCode)
                    {
                        MarkActivity();
                    }
                }

                await Task.Delay(TimeSpan.FromSeconds(HeartbeatCheckIntervalSeconds), token);
                if (token.IsCancellationRequested)
                {
                    break;
                }
            }
            catch (OperationCanceledException)
            {
                // Dispose cancels the token during either the POST or the delay, and the loop ends
                // quietly.
                break;
            }
            catch (Exception ex)
            {
                // Best-effort: a failed heartbeat is logged and probing continues.
                Log.Debug("heartbeat for {alias} failed (continuing): {message}", _alias, ex.Message);
                try
                {
                    await Task.Delay(TimeSpan.FromSeconds(HeartbeatCheckIntervalSeconds), token);
                }
                catch (OperationCanceledException)
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// The GPUs this model instance serves from.
    /// </summary>
    public int[] GpuDevices => _gpuDevices;

    public bool IsThinkingModel()
    {
        // Unknown models, or models with no parameters, count as non-thinking.
        return GgmlModelInfo.GetModel(_model.ToString())?.LlmParams?.IsThinkingModel ?? false;
    }

    public int EstimateTokens(string text)
    {
        return LlmTokenEstimator.Estimate(text);
    }

    /// <summary>
    /// Real token count via the server's Anthropic-compatible /v1/messages/count_tokens,
    /// retried up to three times.
    /// </summary>
    public async Task<int> GetTokenCount(string text, CancellationToken token)
    {
        // This reload sits outside the retry loop, so a failure here propagates with no retries.
        await _router.ReloadAlias(_alias, token);
        Exception lastError = null;
        int attempt = 1;
        for (; attempt <= 3; attempt++)
        {
            try
            {
                // The count_tokens body has the chat-completions shape.
                ChatCompletionRequest request = new ChatCompletionRequest
                {
                    messages = new List<Message>
                    {
                        new Message
                        {
                            role = "user",
                            content = new List<Content>
                            {
                                new TextContent { type = "text", text = text }
                            }
                        }
                    },
                    model = _alias
                };
                using HttpResponseMessage response = await _router.Client.PostAsync(
                    _router.Url + "v1/messages/count_tokens",
                    JsonContent.Create(request), token);
                if (response.IsSuccessStatusCode)
                {
                    TokenizeResponseDto dto = await response.Content.ReadFromJsonAsync<TokenizeResponseDto>(token);
                    _router.HandleSuccess();
                    MarkActivity();
                    // A missing or empty body yields 0 instead of an error.
                    return dto?.input_tokens ?? 0;
                }
                string body = await response.Content.ReadAsStringAsync(token);
                lastError = new HttpRequestException(
                    $"count_tokens HTTP {(int)response.StatusCode}: {body}", null, response.StatusCode);
                Log.Warning("count_tokens HTTP {status} for alias {alias} (attempt {attempt}/{max}): {body}",
                    (int)response.StatusCode, _alias, attempt, 3, body);
            }
            catch (OperationCanceledException)
            {
                // Cancellation is never retried and never reported through HandleFailure.
                throw;
            }
            catch (Exception ex)
            {
                lastError = ex;
                Log.Warning(ex, "count_tokens for alias {alias} failed (attempt {attempt}/{max}): {message}",
                    _alias, attempt, 3, ex.Message);
            }

            // After the third attempt there is no reload, retry metric or delay.
            if (attempt == 3)
            {
                break;
            }
            // Counted both router-wide and for this job's dispose-time log.
            _router.Metrics.RecordRetry();
            _perJobMetrics.RecordRetry();

            // Reload the alias before each retry so the next attempt does not
            // hit a model the router has not picked back up.
            try
            {
                // A failed reload does not end the loop. The next attempt still runs.
                await _router.ReloadAlias(_alias, token);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception reloadEx)
            {
                Log.Debug("count_tokens reload of {alias} failed (will retry): {message}",
                    _alias, reloadEx.Message);
            }
            // Waits 500 ms after attempt 1 and 1000 ms after attempt 2. The 4000 ms cap is never
            // reached with three attempts.
            await Task.Delay((int)Math.Min(4000, 500 * Math.Pow(2, attempt - 1)), token);
        }

        // Reached only after all three attempts fail, and each one sets lastError.
        await _router.HandleFailure(lastError, token);
        throw lastError ?? new Exception($"count_tokens for {_alias} failed");
    }
    /// <summary>
    /// Response shape for /v1/messages/count_tokens (Anthropic-compatible).
    /// </summary>
    private record TokenizeResponseDto(
        int input_tokens);

    public async Task<ILlmChatSession> GetChatSession(string systemPrompt, CancellationToken token,
        int? contextSize = default)
    {
        // The session receives MarkActivity, so its calls hold off heartbeats. It also receives a
        // reloader for later use. Context defaults to 8192.
        await _router.ReloadAlias(_alias, token);
        SessionRequest sessionRequest = new SessionRequest(systemPrompt,
            contextSize.GetValueOrDefault(8192));
        return new LlamaServerChatSession(
            _router, sessionRequest, _alias, MarkActivity, _perJobMetrics,
            ct => _router.ReloadAlias(_alias, ct));
    }

    public void Dispose()
    {
        // Stop heartbeats before logging the per-job telemetry.
        try
        {
            // Cancel comes before Wait, so the loop can leave through its cancelled POST or delay.
            _heartbeatCts.Cancel();
        }
        catch
        {
            // Cancellation during shutdown is expected.
        }

        try
        {
            // Waits at most 2 s. Dispose goes on even if the loop is still running.
            _heartbeatTask.Wait(TimeSpan.FromSeconds(2));
        }
        catch
        {
            // Heartbeat termination is best-effort.
        }

        _heartbeatCts.Dispose();
        Log.Debug("{alias} sent {heartbeatSent} heartbeats", _alias, _heartbeatSent);

        Log.Information("{alias} {metrics}", _alias, _perJobMetrics.Format());

        long jobConnections = _router.ConnectionCount - _startConnectionCount;
        Log.Debug("{alias} router connections opened during job: {conns}", _alias, jobConnections);
        // Deliberately no release here: the router instance is shared across jobs.
    }
}

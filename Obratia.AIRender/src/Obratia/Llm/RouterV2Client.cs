/*
 * Serves a job's LLM through the V2 router. LoadModel checks each model file on disk and downloads
 * the ones that fail validation, then acquires a lease with RouterV2Lease.AcquireAsync and wraps
 * it in a RouterV2Model. The model sends token counts through the lease's client and router URL. A
 * failed request raises a failure count, backs off and reacquires, while any success clears the
 * count. Disposing the model releases the lease and logs its metrics.
 */
using Serilog;
using Obratia.Llm.Router;

namespace Obratia.Llm;

/// <summary>
/// LLM client for the V2 router: downloads the model files when missing, starts ts-llm-router on
/// the shared port when it isn't running, and leases an instance of the model for the job.
/// </summary>
public class RouterV2Client : ILlmClient
{
    private readonly int _routerPort;
    private readonly bool _allowDuplicate;

    public RouterV2Client(int routerPort, bool allowDuplicate)
    {
        _routerPort = routerPort;
        _allowDuplicate = allowDuplicate;
    }

    public async Task<ILlmModel> LoadModel(string basePath, LlmModels model, int maxContext, bool? useGpu,
        Action<int?> downloadProgress, CancellationToken token, bool multiModal = false, int parallelSlots = 1)
    {
        // A model name missing from the catalogue stops the load before any download or router
        // start.
        GgmlModelInfo info = GgmlModelInfo.GetModel(model.ToString()) ?? throw new Exception($"unknown model {model}");
        foreach (ModelFile file in info.Files)
        {
            string path = Path.Combine(basePath, GgmlModelInfo.GetFileName(file));
            // A file is downloaded only when validation fails, and a failed download aborts the
            // load; a null progress callback is replaced by one that ignores reports.
            if (!await Downloader.Validate(path, file, token)
                && !await Downloader.Download(file, path, token, downloadProgress ?? (_ => { })))
                throw new Exception("failed to download " + file.Name);
        }

        // A null useGpu is sent as false; the lease is acquired only after every file validated or
        // downloaded.
        var lease = await RouterV2Lease.AcquireAsync(_routerPort, basePath, new AcquireRequest
        {
            Model = model.ToString(),
            Kind = BackendKind.Llm,
            MultiModal = multiModal,
            UseGpu = useGpu == true,
            AllowDuplicateModelInstances = _allowDuplicate,
        }, token);
        return new RouterV2Model(lease, model);
    }
}

/// <summary>
/// A model leased from the V2 router. Chat sessions and token counts go to the router's data plane,
/// which forwards them to the leased instance; disposing releases the lease.
/// </summary>
public class RouterV2Model : ILlmModel, ILlamaServerEndpoint
{
    private const int MaxConsecutiveFailures = 5;

    private readonly RouterV2Lease _lease;
    private readonly LlmModels _model;
    private int _consecutiveFailures;

    public RouterV2Model(RouterV2Lease lease, LlmModels model)
    {
        _lease = lease;
        _model = model;
    }

    public int[] GpuDevices => _lease.GpuDevices;
    public string Url => _lease.Url;
    public HttpClient Client => _lease.Client;
    public LlmMetrics Metrics { get; } = new LlmMetrics();
    public int ParallelSlots => RouterOptions.DefaultParallelSlots;

    /// <summary>
    /// Reports running unconditionally; a lost instance shows up as a failed request, which
    /// HandleFailure answers with a reacquire.
    /// </summary>
    public bool IsRunning() => true;

    public void HandleSuccess() => _consecutiveFailures = 0;

    /// <summary>Backs off, then acquires again (the instance may have gone); throws at the fifth failure in a row.</summary>
    public async Task HandleFailure(Exception e, CancellationToken token)
    {
        if (++_consecutiveFailures >= MaxConsecutiveFailures)
            throw new Exception($"V2 router job {_lease.JobId} exceeded max consecutive failure count: {e.Message}", e);
        // The delay doubles per failure: 2, 4, 8 and 16 seconds for failures one to four, so the
        // 30-second cap is never reached before the fifth throws.
        await Task.Delay((int)Math.Min(30000, 1000 * Math.Pow(2, _consecutiveFailures)), token);
        await _lease.ReacquireAsync(token);
    }

    public Task<ILlmChatSession> GetChatSession(string systemPrompt, CancellationToken token, int? contextSize = null)
    {
        // Without a context size the session asks for 8192 tokens.
        var session = new LlamaServerChatSession(this, new SessionRequest(systemPrompt, contextSize ?? 8192));
        return Task.FromResult<ILlmChatSession>(session);
    }

    public async Task<int> GetTokenCount(string text, CancellationToken token)
    {
        // Retries until a count comes back, the token is cancelled, or HandleFailure throws on the
        // fifth failure in a row.
        while (true)
        {
            try
            {
                var request = new ChatCompletionRequest
                {
                    messages = [new Message { role = "user", content = [new TextContent { type = "text", text = text }] }],
                };
                // The lease's client carries the router key and job header, which route this
                // request to the leased instance.
                using var response = await Client.PostAsync(Url + "v1/messages/count_tokens", System.Net.Http.Json.JsonContent.Create(request), token);
                response.EnsureSuccessStatusCode();
                var result = await System.Net.Http.Json.HttpContentJsonExtensions.ReadFromJsonAsync<TokenCount>(response.Content, token);
                HandleSuccess();
                return result?.input_tokens ?? 0;
            }
            catch (Exception e) when (e is not OperationCanceledException)
            {
                // Cancellation is not caught and ends the loop at once; any other error is logged
                // and counted as a retry before the backoff.
                Log.Warning("V2 router token count failed: {message}", e.Message);
                Metrics.RecordRetry();
                await HandleFailure(e, token);
            }
        }
    }

    public int EstimateTokens(string text) => LlmTokenEstimator.Estimate(text);

    /// <summary>
    /// False when the model is not in the catalogue or has no LLM parameters.
    /// </summary>
    public bool IsThinkingModel() => GgmlModelInfo.GetModel(_model.ToString())?.LlmParams?.IsThinkingModel == true;

    public Task<string?> GetDiagnosticTailAsync(CancellationToken token) => _lease.GetLogTailAsync(token);

    public void Dispose()
    {
        _lease.Dispose();
        Log.Information("V2 router job {job} {model}: {metrics}", _lease.JobId, _model, Metrics.Format());
    }

    private record TokenCount(int input_tokens);
}

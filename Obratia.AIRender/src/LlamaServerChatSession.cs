/*
 * Adapts the shared OpenAI-compatible chat flow to a local server endpoint. The URL, HTTP client
 * and metrics all come from the injected endpoint. A configured model alias fills in any request
 * that names no model. Success and failure outcomes are forwarded to the endpoint. For failed HTTP
 * responses, this class decides whether to retry: gateway errors are retried after a pause, and
 * alias-loading errors first run the optional reload callback.
 */
using Obratia.Llm;
using System;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Serilog;

/// <summary>
/// OpenAI-compatible chat completions client for ts-llm-server.
/// Inherits request building and response handling from <see cref="OpenAICompatibleChatSession"/>,
/// defers process lifecycle to <see cref="ILlamaServerEndpoint"/>.
/// </summary>
public class LlamaServerChatSession : OpenAICompatibleChatSession
{
    private ILlamaServerEndpoint _client;
    private bool _isLoaded;
    private readonly string _modelAlias;
    private readonly Action _onActivity;
    private readonly LlmMetrics _extraMetrics;
    private readonly Func<CancellationToken, Task> _reloadAliasAsync;

    protected override string BaseUrl => _client.Url;
    protected override HttpClient HttpClient => _client.Client;
    protected override LlmMetrics Metrics => _client.Metrics;
    protected override LlmMetrics ExtraMetrics => _extraMetrics;
    protected override Func<string, int> EstimateTokens => LlmTokenEstimator.Estimate;
    protected override bool ThinkingDisabled => true;

    public LlamaServerChatSession(ILlamaServerEndpoint client, SessionRequest sessionRequest, string modelAlias = null,
        Action onActivity = null, LlmMetrics extraMetrics = null, Func<CancellationToken, Task> reloadAliasAsync = null)
        : base(sessionRequest.SystemPrompt)
    {
        _client = client;
        _modelAlias = modelAlias;
        _onActivity = onActivity;
        _extraMetrics = extraMetrics;
        _reloadAliasAsync = reloadAliasAsync;
    }

    protected override void PrepareRequest(ChatCompletionRequest request)
    {
        // The alias is only applied when the request's model is null or empty, so a model set
        // explicitly on the request is kept.
        if (_modelAlias != null && string.IsNullOrEmpty(request.model))
            request.model = _modelAlias;
    }

    public override void Dispose()
    {
        _isLoaded = false;
    }

    public async Task LoadSession(CancellationToken token)
    {
        await Task.Yield();
    }

    protected override async Task EnsureReady(CancellationToken token)
    {
        if (_isLoaded && _client.IsRunning())
            return;
        await LoadSession(token);
    }

    protected override void HandleSuccess()
    {
        _client.HandleSuccess();
        // The activity callback is optional and runs after the endpoint has recorded the success.
        _onActivity?.Invoke();
    }

    protected override async Task HandleFailure(Exception e, CancellationToken token)
    {
        Log.Warning(e, "ts-llm-server process exception: {message}", e.Message);
        await _client.HandleFailure(e, token);
    }

    // Gateway timeouts (504/502): back off and retry directly, without restarting processes.
    // Stale/unloaded-alias errors: reload the alias and retry.
    protected override async Task<bool> ShouldRetryHttpAsync(HttpStatusCode status, string body, CancellationToken token)
    {
        // Returning true asks the base class to resend the request. The one-second delay observes
        // the token, so cancellation throws instead of retrying.
        if (status == HttpStatusCode.BadGateway || status == HttpStatusCode.GatewayTimeout)
        {
            Log.Warning("transient gateway HTTP {status}; backing off and retrying request", (int)status);
            await Task.Delay(1000, token);
            return true;
        }

        // Without a reload callback, only 502 and 504 are ever retried, and every other status
        // returns false.
        if (_reloadAliasAsync == null)
            return false;

        // Matching is case-insensitive. For example, a 503 whose body contains "Loading model", or
        // a 500 whose body contains "proxy error", counts as needing a reload. A 400 without "not
        // loaded" does not.
        bool needsReload =
            (status == HttpStatusCode.BadRequest
             && body.Contains("not loaded", StringComparison.OrdinalIgnoreCase)) ||
            (status == HttpStatusCode.ServiceUnavailable
             && body.Contains("Loading model", StringComparison.OrdinalIgnoreCase)) ||
            ((int)status >= 500
             && body.Contains("proxy error", StringComparison.OrdinalIgnoreCase));
        if (!needsReload)
            return false;

        Log.Warning("router transient HTTP {status} for alias {alias}; reloading and retrying",
            (int)status, _modelAlias);
        try
        {
            await _reloadAliasAsync(token);
        }
        catch (OperationCanceledException)
        {
            // Cancellation is rethrown so the caller stops rather than retrying.
            throw;
        }
        catch (Exception e)
        {
            // Any other reload failure is logged and still returns true after a pause, so the
            // request is retried anyway.
            Log.Warning(e, "router reload of alias {alias} failed; backing off and retrying: {message}", _modelAlias, e.Message);
            await Task.Delay(1000, token);
        }
        return true;
    }
}

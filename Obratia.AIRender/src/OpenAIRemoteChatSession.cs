/*
 * Runs chat against a remote OpenAI-compatible endpoint by giving the base session its URL,
 * HttpClient, metrics and token estimator. The session needs no warm-up. A failure counter is
 * cleared on each success; each failure waits with growing delays and gives up after too many in a
 * row.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using Serilog;
using Obratia.Llm;

public class OpenAIRemoteChatSession : OpenAICompatibleChatSession
{
    private readonly string _baseUrl;
    private readonly HttpClient _httpClient;
    private readonly LlmModels _model;
    private readonly LlmMetrics _metrics;
    /// <summary>
    /// Shared by HandleSuccess and HandleFailure, so a single success resets the whole backoff
    /// sequence.
    /// </summary>
    private int _consecutiveFailures;

    private static readonly int MaxConsecutiveFailures = 5;

    protected override string BaseUrl => _baseUrl;
    protected override HttpClient HttpClient => _httpClient;
    protected override LlmMetrics Metrics => _metrics;
    protected override Func<string, int> EstimateTokens => LlmTokenEstimator.Estimate;

    public OpenAIRemoteChatSession(string baseUrl, HttpClient httpClient, LlmModels model,
        string systemPrompt, LlmMetrics metrics) : base(systemPrompt)
    {
        _baseUrl = baseUrl;
        _httpClient = httpClient;
        _model = model;
        _metrics = metrics;
    }

    protected override Task EnsureReady(CancellationToken token) => Task.CompletedTask;

    protected override void HandleSuccess() => _consecutiveFailures = 0;

    /// <summary>
    /// Exponential backoff on consecutive failures, up to 30s between retries,
    /// and a hard cap of <see cref="MaxConsecutiveFailures"/> before giving up.
    /// </summary>
    protected override async Task HandleFailure(Exception e, CancellationToken token)
    {
        _consecutiveFailures++;
        // The check runs before any delay, so the fifth consecutive failure throws at once and
        // wraps the triggering exception as its inner exception.
        if (_consecutiveFailures >= MaxConsecutiveFailures)
        {
            throw new Exception($"Remote endpoint exceeded max consecutive failure count: {e.Message}", e);
        }

        // Counts 1 to 4 give 2000, 4000, 8000 and 16000 ms. The 30000 ms cap only takes effect
        // from count 5, which throws first.
        var delayMs = (int)Math.Min(30000, 1000 * Math.Pow(2, _consecutiveFailures));
        // If the token is cancelled, the wait ends early with a cancellation exception instead of
        // a retry.
        await Task.Delay(delayMs, token);
    }
}

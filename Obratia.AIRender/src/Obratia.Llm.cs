using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Linq;
using System.Threading;
using SkiaSharp;
using Serilog;
using Obratia.Llm;

/// <summary>
/// Factory for creating LLM client instances.
/// Centralizes the decision between LlamaServerClient (local ts-llm-server)
/// and OpenAIRemoteClient (remote OpenAI-compatible API) based on model path.
/// When a shared router port is available, routes through the shared-model daemon.
/// </summary>
public static class LlmClientFactory
{
    /// <summary>
    /// Creates an LLM client based on the model path or URL.
    /// </summary>
    /// <param name="modelPath">For local models: enum name (e.g. "Google_Gemma_4_26B_A4B_QAT_Int4"). For API models: base URL starting with "http".</param>
    /// <param name="apiKey">API key for remote endpoints. Ignored for local models.</param>
    /// <param name="sharedRouterPort">If non-null and allowModelSharing is true, route local models through the shared-model daemon at this port.</param>
    /// <param name="allowModelSharing">Whether model sharing through the router should be used.</param>
    /// <param name="allowDuplicateModelInstances">Whether the router should load a second and third concurrent copy of already-loaded models.</param>
    public static ILlmClient Create(string modelPath, string apiKey = null, int? sharedRouterPort = null,
        bool allowModelSharing = false, bool allowDuplicateModelInstances = false)
    {
        // A URL means the remote client; the API key is only used on this path.
        if (modelPath.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
            || modelPath.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
        {
            return new OpenAIRemoteClient(modelPath, apiKey);
        }

        // Sharing needs both the flag and a port; without both, a local single-process client is
        // used.
        if (allowModelSharing && sharedRouterPort.HasValue)
        {
            if (RouterSelection.UseV2)
            {
                Log.Information("V2 router enabled: port={port} allowDuplicate={dup}",
                    sharedRouterPort.Value, allowDuplicateModelInstances);
                return new RouterV2Client(sharedRouterPort.Value, allowDuplicateModelInstances);
            }
            else
            {
                Log.Information("shared router enabled: port={port} allowDuplicate={dup}",
                    sharedRouterPort.Value, allowDuplicateModelInstances);
                return new SharedLlamaServerClient(sharedRouterPort.Value, allowDuplicateModelInstances);
            }
        }

        return new LlamaServerClient();
    }
}

/// <summary>
/// Thread-safe accumulator for LLM request counters. Counters are plain physical
/// counters — prompt/predicted/cached/processed token and millisecond sums, a TTFT distribution,
/// and transport-overhead observations — so any consumer can compute the derived rates it wants.
/// </summary>
public class LlmMetrics
{
    private readonly object _lock = new object();
    private long _promptTokens;
    private long _processedPromptTokens;
    private long _cachedTokens;
    private long _predictedTokens;
    private double _promptMs;
    private double _predictedMs;
    // Cumulative wall-clock ms for the prefill and decode phases of requests without
    // provider timings.
    private double _wallPromptMs;
    private double _wallPredictedMs;
    private long _wallProcessedPromptTokens;
    private long _wallPredictedTokens;
    private readonly List<double> _ttftMs = new List<double>();
    private readonly List<double> _promptTokensPerRequest = new List<double>();
    private readonly List<double> _transportOverheadMs = new List<double>();
    private int _requests;
    private int _withProviderTimings;
    private int _withProviderUsage;
    private int _fallbackOnly;
    private int _retries;
    private long _draftTokens;
    private long _draftTokensAccepted;
    private long _reasoningTokens;
    private int _reasoningRequests;

    /// <summary>Record one completed request's stats into the accumulators.</summary>
    public void RecordRequest(LlmRequestStats s)
    {
        lock (_lock)
        {
            // _ttftMs gets one entry per request, including requests that report provider timings.
            _requests++;
            // wallPrompt doubles as a TTFT proxy.
            _ttftMs.Add(s.WallPromptMs);

            // Provider counts are preferred; the estimates fill in only when a count is missing.
            int prompt = s.PromptTokens ?? s.FallbackPromptTokenEstimate;
            int predicted = s.PredictedTokens ?? s.FallbackPredictedTokenCount;
            int cached = s.CachedTokens ?? 0;
            // Without a reported processed count, processed tokens are taken as prompt minus
            // cached, floored at zero; e.g. 1000 prompt and 800 cached give 200.
            int processed = s.ProcessedPromptTokens ?? Math.Max(0, prompt - cached);

            _promptTokens += prompt;
            _processedPromptTokens += processed;
            _predictedTokens += predicted;
            _cachedTokens += cached;
            _draftTokens += s.DraftN ?? 0;
            _draftTokensAccepted += s.DraftNAccepted ?? 0;
            if (s.ReasoningTokens > 0)
            {
                _reasoningRequests++;
                _reasoningTokens += s.ReasoningTokens;
            }
            _promptTokensPerRequest.Add(prompt);

            // Both provider timings must be present; a request that has only one of them is
            // counted as wall-clock.
            if (s.PromptMs.HasValue && s.PredictedMs.HasValue)
            {
                _withProviderTimings++;
                _promptMs += s.PromptMs.Value;
                _predictedMs += s.PredictedMs.Value;
                // Transport overhead: time the wall clock saw beyond the provider's
                // prefill time (max(0, ...) clamps negatives).
                if (s.WallPromptMs > 0)
                {
                    _transportOverheadMs.Add(Math.Max(0.0, s.WallPromptMs - s.PromptMs.Value));
                }
            }
            else
            {
                _wallPromptMs += s.WallPromptMs;
                _wallPredictedMs += s.WallPredictedMs;
                // Tokens from wall-clock requests are also tracked here so Format can subtract
                // them from the totals before computing the provider rate.
                _wallProcessedPromptTokens += processed;
                _wallPredictedTokens += predicted;
                // Wall-clock requests are split into those that had provider token counts and
                // those that relied fully on estimates.
                if (s.PromptTokens.HasValue || s.PredictedTokens.HasValue)
                    _withProviderUsage++;
                else
                    _fallbackOnly++;
            }
        }
    }

    /// <summary>Record that a request was retried.</summary>
    public void RecordRetry()
    {
        lock (_lock)
        {
            _retries++;
        }
    }

    /// <summary>Format a one-line summary of the accumulated counters.</summary>
    public string Format()
    {
        lock (_lock)
        {
            // No requests and no retries means there's nothing to say.
            if (_requests == 0 && _retries == 0)
            {
                return "no requests";
            }

            double hitRate = _promptTokens > 0 ? 100.0 * _cachedTokens / _promptTokens : 0.0;
            // Provider tokens are the total minus the wall-clock share; e.g. 3000 processed with
            // 1000 from wall requests over 1000 ms plus 500 wall ms gives (2000+1000)*1000/1500 =
            // 2000 tok/s.
            double pp = Rate(
                _processedPromptTokens - _wallProcessedPromptTokens,
                _promptMs,
                _wallProcessedPromptTokens,
                _wallPromptMs);
            double tg = Rate(
                _predictedTokens - _wallPredictedTokens,
                _predictedMs,
                _wallPredictedTokens,
                _wallPredictedMs);
            double ttftP50s = Percentile(_ttftMs, 0.50) / 1000.0;
            double ttftP99s = Percentile(_ttftMs, 0.99) / 1000.0;
            double overheadP50Ms = Percentile(_transportOverheadMs, 0.50);
            double overheadP99Ms = Percentile(_transportOverheadMs, 0.99);
            double ctxP50 = Percentile(_promptTokensPerRequest, 0.50);
            double ctxP99 = Percentile(_promptTokensPerRequest, 0.99);
            double draftRate = _draftTokens > 0 ? 100.0 * _draftTokensAccepted / _draftTokens : 0;

            return String.Format(
                "llm metrics: {0} requests ({1} provider, {2} usage, {3} fallback); " +
                "prompt tokens {4:N0} (cached {5:N0} = {6:F1}%; processed {7:N0}); " +
                "predicted tokens {8:N0} (reasoning ~{22:N0} in {23} requests); " +
                "context length p50 {9:N0} p99 {10:N0}; " +
                "PP {11:F1} tok/s; TG {12:F1} tok/s; " +
                "TTFT p50 {13:F3}s p99 {14:F3}s; " +
                "Draft {19:N0}/{20:N0} toks ({21:F1}%); " +
                "transport overhead p50 {15:F0}ms p99 {16:F0}ms (n={17}); " +
                "retries {18:N0}",
                _requests, _withProviderTimings, _withProviderUsage, _fallbackOnly,
                _promptTokens, _cachedTokens, hitRate, _processedPromptTokens,
                _predictedTokens, ctxP50, ctxP99, pp, tg, ttftP50s, ttftP99s,
                overheadP50Ms, overheadP99Ms, _transportOverheadMs.Count, _retries,
                _draftTokensAccepted, _draftTokens, draftRate, _reasoningTokens, _reasoningRequests);
        }
    }

    /// <summary>Nearest-rank percentile of a list (copied + sorted).</summary>
    private static double Percentile(List<double> values, double p)
    {
        if (values.Count == 0) return 0.0;
        double[] arr = values.ToArray();
        Array.Sort(arr);
        // Nearest rank: for 10 values p50 is index ceil(5)-1 = 4, and p99 is index ceil(9.9)-1 =
        // 9; the clamps cover p=0 and rounding at the ends.
        int idx = (int)Math.Ceiling(p * arr.Length) - 1;
        if (idx < 0) idx = 0;
        if (idx >= arr.Length) idx = arr.Length - 1;
        return arr[idx];
    }

    /// <summary>
    /// Aggregate tokens-per-second. Sums the provider-reported tokens and times with the
    /// wall-clock tokens and times of requests that had no provider timings.
    /// </summary>
    private static double Rate(long providerTokens, double providerMs, long wallTokens, double wallMs)
    {
        // A negative provider share, where wall tokens exceed the total, is clamped to zero rather
        // than subtracting from the wall tokens.
        long tokens = Math.Max(0L, providerTokens) + wallTokens;
        double totalMs = providerMs + wallMs;
        // Zero tokens over a real window is 0 TPS, which is informative — emit it.
        return totalMs > 0.0 ? tokens * 1000.0 / totalMs : 0.0;
    }
}

/// <summary>
/// Per-request stats from an LLM backend. Token counts and server-side timings are nullable;
/// <see cref="WallPromptMs"/> and <see cref="WallPredictedMs"/> hold measured wall-clock times.
/// </summary>
public record LlmRequestStats(
    int? PromptTokens,
    int? CachedTokens,
    int? PredictedTokens,
    double? PromptMs,
    double? PredictedMs,
    double WallPromptMs,
    double WallPredictedMs,
    int FallbackPromptTokenEstimate,
    int FallbackPredictedTokenCount,
    int? ProcessedPromptTokens = null,
    int? DraftN = null,
    int? DraftNAccepted = null,
    int ReasoningTokens = 0);

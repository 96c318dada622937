/*
 * Data shapes for a chat-completion response read with System.Text.Json. A top-level object holds
 * an array of choices, each with a delta carrying role, content, refusal, reasoning text and
 * indexed tool-call entries, plus optional token usage, server timings and an error object.
 * Snake_case JSON keys are bound through JsonPropertyName attributes. Every property is init-only,
 * so instances are filled once and then only read.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

public class ChatCompletionResponse
{
    public Choices[] Choices {get; init;}

    public Usage? Usage {get; init;}

    public Timings? Timings {get; init;}

    public ChatCompletionErrorResponse? Error {get; init;}
}

public class Usage
{
    [JsonPropertyName("prompt_tokens")]
    public int? PromptTokens { get; init; }

    [JsonPropertyName("completion_tokens")]
    public int? CompletionTokens { get; init; }

    [JsonPropertyName("total_tokens")]
    public int? TotalTokens { get; init; }

    [JsonPropertyName("prompt_tokens_details")]
    public PromptTokensDetails? PromptTokensDetails { get; init; }
}

public class PromptTokensDetails
{
    [JsonPropertyName("cached_tokens")]
    public int? CachedTokens { get; init; }
}

public class Timings
{
    [JsonPropertyName("prompt_n")]
    public int? PromptN { get; init; }
    [JsonPropertyName("cache_n")]
    public int? CacheN { get; init; }
    [JsonPropertyName("prompt_ms")]
    public double? PromptMs { get; init; }
    [JsonPropertyName("predicted_n")]
    public int? PredictedN { get; init; }
    [JsonPropertyName("predicted_ms")]
    public double? PredictedMs { get; init; }
    [JsonPropertyName("draft_n")]
    public int? DraftN { get; init; }
    [JsonPropertyName("draft_n_accepted")]
    public int? DraftNAccepted { get; init; }
    /// <summary>
    /// Any keys in a timings object that match none of the properties above are collected here by
    /// name rather than dropped.
    /// </summary>
    [JsonExtensionData]
    public Dictionary<string, JsonElement>? ExtensionData { get; init; }
}

public class Choices
{
    public Delta? Delta { get; init; }

    [JsonPropertyName("finish_reason")]
    public string? FinishReason { get; init; }
}

public class Delta
{
    public string? Role { get; init; }

    public string? Content { get; init; }

    public string? Refusal { get; init; }

    public List<ToolCallDelta>? Tool_Calls { get; init; }

    /// <summary>
    /// Non-nullable in type, but nothing assigns a default, so it stays null when the key is
    /// absent.
    /// </summary>
    [JsonPropertyName("reasoning_content")]
    public string ReasoningContent { get; init; }
}

public class ToolCallDelta
{
    /// <summary>
    /// Being a plain int, a missing index key leaves this at 0.
    /// </summary>
    public int Index { get; init; }

    public string? Id { get; init; }

    public string? Type { get; init; }

    public FunctionCallDelta? Function { get; init; }
}

public class FunctionCallDelta
{
    public string? Name { get; init; }

    public string? Arguments { get; init; }
}

public class ChatCompletionErrorResponse
{
    public int? Code { get; init; }

    public string? Message { get; init; }

    public string? Type { get; init; }
}

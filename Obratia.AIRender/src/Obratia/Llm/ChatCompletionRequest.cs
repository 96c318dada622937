using System.Text.Json.Serialization;

namespace Obratia.Llm;

/// <summary>
/// Body of an OpenAI-compatible /v1/chat/completions request. Unset optional fields are left out
/// of the JSON, so the server's defaults apply.
/// </summary>
public class ChatCompletionRequest
{
    /// <summary>
    /// Model or router alias; null lets the server use the model it was started with.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? model { get; set; }

    public List<Message> messages { get; set; } = new();

    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public int? max_tokens { get; set; }

    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? stream { get; set; }

    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public double? temperature { get; set; }

    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public ResponseFormat? response_format { get; set; }

    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<ToolDef>? tools { get; set; }

    /// <summary>
    /// Asks a streaming server for the usage totals in the last chunk.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public StreamOptions? stream_options { get; set; }

    /// <summary>
    /// Values handed to the model's chat template (for example enable_thinking).
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public Dictionary<string, object>? chat_template_kwargs { get; set; }

    /// <summary>
    /// A copy whose messages can be changed without changing this request; the response format
    /// and tool definitions are shared.
    /// </summary>
    public ChatCompletionRequest Clone()
    {
        return new ChatCompletionRequest
        {
            model = model,
            messages = messages.Select(m => m.Clone()).ToList(),
            max_tokens = max_tokens,
            stream = stream,
            temperature = temperature,
            response_format = response_format,
            tools = tools?.ToList(),
            stream_options = stream_options,
            chat_template_kwargs = chat_template_kwargs == null ? null : new Dictionary<string, object>(chat_template_kwargs),
        };
    }
}

/*
 * Defines the JSON bodies for embedding requests, with snake_case property names for
 * System.Text.Json. Both records carry a prompt and an array of data strings; the video record
 * adds media types and a frame rate with defaults.
 */
using System.Text.Json.Serialization;

public record MultimodalEmbeddingInput
{
    [JsonPropertyName("prompt_string")]
    public required string PromptString { get; init; }
    [JsonPropertyName("multimodal_data")]
    public required string[] MultimodalData { get; init; }
}

public record VideoEmbeddingInput
{
    [JsonPropertyName("prompt_string")]
    public required string PromptString { get; init; }
    [JsonPropertyName("multimodal_data")]
    public required string[] MultimodalData { get; init; }
    [JsonPropertyName("media_types")]
    public string?[] MediaTypes { get; init; } = new string?[] { "video_seq" };
    [JsonPropertyName("video_fps")]
    public float VideoFps { get; init; } = 1.0f;
}

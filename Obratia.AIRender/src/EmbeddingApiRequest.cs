using System.Text.Json.Serialization;

public record EmbeddingApiRequest
{
    /// <summary>
    /// Input is typed as object so System.Text.Json writes either a single string or an array of
    /// strings under "input".
    /// </summary>
    [JsonPropertyName("input")]
    public required object Input { get; init; }  // Can be string or string[].

    [JsonPropertyName("model")]
    public required string Model { get; init; }
}

/*
 * Records that map an embeddings JSON reply: a data array whose items each carry one float vector.
 */
using System.Text.Json.Serialization;

public record EmbeddingApiResponse
{
    [JsonPropertyName("data")]
    public required List<EmbeddingResponseItem> Data { get; init; }
}

public record EmbeddingResponseItem
{
    [JsonPropertyName("embedding")]
    public required float[] Embedding { get; init; }

    [JsonPropertyName("index")]
    public int Index { get; init; }
}

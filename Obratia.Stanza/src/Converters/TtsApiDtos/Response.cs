/*
 * Top-level JSON body whose results array becomes Result objects.
 */
using System.Text.Json.Serialization;

namespace Obratia.Stanza.Converters.TtsApiDtos;

public class Response
{
    [JsonPropertyName("results")]
    public List<Result> Results { get; set; }
}

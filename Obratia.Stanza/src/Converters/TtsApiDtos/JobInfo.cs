/*
 * Job status read from JSON: id, state and error text, each nullable.
 */
using System.Text.Json.Serialization;

namespace Obratia.Stanza.Converters.TtsApiDtos;
public class JobInfo
{
    [JsonPropertyName("job_id")]
    public string? JobId { get; set; }

    [JsonPropertyName("state")]
    public JobState? State { get; set; }

    [JsonPropertyName("error")]
    public string? Error { get; set; }
}

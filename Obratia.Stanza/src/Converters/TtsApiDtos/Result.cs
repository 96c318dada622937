/*
 * One entry of the results list: a timed span with transcript, fragments and confidence. It is
 * bound by the snake_case JSON names given.
 */
using System.Text.Json.Serialization;

namespace Obratia.Stanza.Converters.TtsApiDtos;

public class Result
{
    [JsonPropertyName("start_time")]
    public float StartTime { get; set; }
    [JsonPropertyName("end_time")]
    public float EndTime { get; set; }
    [JsonPropertyName("transcript")]
    public string Transcript { get; set; }
    [JsonPropertyName("fragments")]
    public List<Fragment> Fragments { get; set; }
    [JsonPropertyName("confidence")]
    public double Confidence { get; set; }
}

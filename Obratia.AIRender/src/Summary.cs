/*
 * Holds one summarized passage with its sentiment and numeric start and end, plus optional
 * timecodes that the JSON and XML serializers read and write as text through paired string
 * properties.
 */
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Obratia.Soa.Media;

public class Summary
{
    public required string Text { get; set; }
    public double Start { get; set; }
    public double End { get; set; }
    public required string Sentiment { get; set; }

    [JsonIgnore]
    [XmlIgnore]
    public TimeCode? StartTimeCode { get; set; }

    [JsonPropertyName(nameof(StartTimeCode))]
    [XmlElement(nameof(StartTimeCode))]
    public string StartTimeCodeString {
        // A missing timecode is written as an empty string, which the setter reads back as null.
        get => StartTimeCode?.ToString() ?? string.Empty;
        // Null or empty clears the timecode; any other text goes to TimeCode.Parse.
        set => StartTimeCode = !string.IsNullOrEmpty(value) ? TimeCode.Parse(value) : null;
    }

    [JsonIgnore]
    [XmlIgnore]
    public TimeCode? EndTimeCode { get; set; }

    [JsonPropertyName(nameof(EndTimeCode))]
    [XmlElement(nameof(EndTimeCode))]
    public string EndTimeCodeString {
        get => EndTimeCode?.ToString() ?? string.Empty;
        // Follows the same empty-string round trip as the start timecode.
        set => EndTimeCode = !string.IsNullOrEmpty(value) ? TimeCode.Parse(value) : null;
    }
}

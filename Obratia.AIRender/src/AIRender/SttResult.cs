using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Obratia.Soa.Media;

namespace AIRender
{
/// <summary>
/// Represents a single transcription segment produced by a speech-to-text engine (e.g. Vosk, Whisper).
/// Modelled after the CSV line format:
/// Text,${Start},${End},${Confidence},${StartTimeCode},${ProfanityDetected},${EndTimeCode},${Speaker}
/// </summary>
public class SttResult
{
	/// <summary>Timecode (input frame) at which this segment begins.</summary>
	[JsonIgnore, XmlIgnore]
	public required TimeCode StartTimeCode { get; set; }
	/// <summary>
	/// These string properties are the serialized form of the timecodes, which themselves carry
	/// JsonIgnore and XmlIgnore.
	/// </summary>
	[JsonPropertyName("StartTimeCode")]
	[XmlElement("StartTimeCode")]
	public string StartTimeCodeString
	{
		get => StartTimeCode.ToString();
		// The setter parses with TimeCode.Parse, so a bad timecode string fails during
		// deserialization.
		set => StartTimeCode = TimeCode.Parse(value);
	}

	/// <summary>Timecode (input frame) at which this segment finishes.</summary>
	[JsonIgnore, XmlIgnore]
	public required TimeCode EndTimeCode { get; set; }
	[JsonPropertyName("EndTimeCode")]
	[XmlElement("EndTimeCode")]
	public string EndTimeCodeString
	{
		get => EndTimeCode.ToString();
		// Reading this property needs EndTimeCode to be set; the required modifier enforces that
		// for object initializers.
		set => EndTimeCode = TimeCode.Parse(value);
	}

	/// <summary>Recognised transcript text for this segment.</summary>
	public required string Text { get; set; }

	/// <summary>STT-reported start time in seconds (absolute, matching the CSV "Start" column).</summary>
	public double Start { get; set; }

	/// <summary>STT-reported end time in seconds (absolute, matching the CSV "End" column).</summary>
	public double End { get; set; }

	/// <summary>STT engine confidence value in the range 0–1 (where supplied).</summary>
	public double Confidence { get; set; }

	/// <summary>Signal energy of this segment, if computed.</summary>
	public double? Energy { get; set; }

	/// <summary>Voice activity score of this segment, if available.</summary>
	public double? VADScore { get; set; }

	/// <summary>DTW-aligned start of this token, if available.</summary>
	public double? DtwStart { get; set; }

	/// <summary>DTW-aligned end of this token, if available.</summary>
	public double? DtwEnd { get; set; }

	/// <summary>Subwords Count in Token.</summary>
	public int TokenCount { get; set; }

	/// <summary>
	/// Marks a transcript segment as suspicious. Not serialized.
	/// </summary>
	[JsonIgnore, XmlIgnore]
	public bool Suspicious { get; set; }

	/// <summary>True if the STT engine's profanity filter flagged this segment.</summary>
	public bool ProfanityDetected { get; set; }

	/// <summary>
	/// Speaker name or ID for source speaker identification. Null if not available.
	/// </summary>
	public string? Speaker { get; set; }

	/// <summary>
	/// Creates a shallow copy.
	/// </summary>
	public SttResult Copy() => (SttResult)MemberwiseClone();
}
}

namespace ObratiaCloud.AIRender.Service;


/// <summary>
/// A single timed utterance row, shared by the CSV and XML writers.
/// </summary>
public class CsvInterval
{
	public string Text { get; set; }
	public double Start { get; set; }
	public double End { get; set; }
	public double Confidence { get; init; }
	public string StartTimeCode { get; set; }
	public bool ProfanityDetected { get; init; } = false;
	public string EndTimeCode { get; set; }
	/// <summary>
	/// Null when diarization gave no speaker for the row.
	/// </summary>
	public string? Speaker { get; init; }
}
/// <summary>
/// Serialized entry pair for one detected-content category in CSV/XML output.
/// </summary>
public class DetectedContentEntry
{
	[System.Xml.Serialization.XmlAttribute]
	public ContentCategories Category { get; set; }

	/// <summary>
	/// Each item is written as its own Item element inside the Entry.
	/// </summary>
	[System.Xml.Serialization.XmlElement("Item")]
	public List<string> Items { get; set; } = [];
}

using System.Xml.Serialization;

namespace AIRender.Persistence;

public class ContentInterval : ContentIntervalResult
{
    /// <summary>
    /// The interval's thumbnails
    /// </summary>
    [XmlIgnore]
    public List<Thumbnail> Thumbnails { get; init; } = new();

    /// <summary>
    /// The interval's comments
    /// </summary>
    [XmlIgnore]
    public List<Message> ChatMessages { get; init; } = new();

    /// <summary>
    /// XmlSerializer needs a public parameterless constructor to rebuild this type.
    /// </summary>
    public ContentInterval() { }

    /// <summary>
    /// Reconstruct an interval from the CSV row that represented it.
    /// </summary>
    public ContentInterval(CsvInterval csv)
    {
        // Only the CSV columns are restored, so Thumbnails and ChatMessages start empty after a
        // reload from CSV.
        Text = csv.Text;
        Start = csv.Start;
        End = csv.End;
        StartTimeCode = csv.StartTimeCode;
        EndTimeCode = csv.EndTimeCode;
        Confidence = csv.Confidence;
        ProfanityDetected = csv.ProfanityDetected;
        Speaker = csv.Speaker;
    }
}

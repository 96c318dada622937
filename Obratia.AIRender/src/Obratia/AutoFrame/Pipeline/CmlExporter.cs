using System.Xml;

namespace Obratia.AutoFrame.Pipeline;

/// <summary>
/// Generates a basic CML playlist file that references the original video and the frame metadata images.
/// </summary>
public static class CmlExporter
{
    /// <summary>
    /// Write a CML playlist referencing the source audio and the metadata frame image sequence.
    /// </summary>
    /// <param name="cmlOutputPath">Path for the output .cml file.</param>
    /// <param name="sourceFilePath">Absolute path to the source video.</param>
    /// <param name="firstFramePath">Absolute path to the first metadata PNG (opening image).</param>
    /// <param name="totalFrames">Total number of video frames (= metadata frame count).</param>
    /// <param name="fps">Video frame rate.</param>
    public static void Export(string cmlOutputPath, string sourceFilePath,
        string firstFramePath, int totalFrames, double fps)
    {
        // Derived from frame count and rate, e.g. 300 frames at 25 fps gives 12 seconds, written
        // as "00:00:12.000".
        var totalDuration = FormatDuration(totalFrames / fps);

        var settings = new XmlWriterSettings { Indent = true, IndentChars = "  ", Encoding = System.Text.Encoding.UTF8 };
        using var writer = XmlWriter.Create(cmlOutputPath, settings);

        writer.WriteStartDocument();
        writer.WriteStartElement("Composition", "Obratia.Soa.Facility.Playlist");

        // Source declaration — original media file with its audio
        writer.WriteStartElement("Source");
        // The audio element refers to this identifier through its source attribute, so the two
        // values must stay equal.
        writer.WriteAttributeString("identifier", "0");
        writer.WriteStartElement("File");
        writer.WriteAttributeString("location", sourceFilePath);
        writer.WriteEndElement(); // File
        writer.WriteEndElement(); // Source

        // Sequence — audio track (from source video file)
        writer.WriteStartElement("Sequence");

        writer.WriteStartElement("Segment");
        writer.WriteStartElement("Audio");
        // Hold fill with zero head and tail edits plays the source audio untrimmed from start to
        // end.
        writer.WriteAttributeString("fill", "hold");
        writer.WriteAttributeString("source", "0");
        writer.WriteStartElement("Head");
        writer.WriteStartElement("Edit");
        writer.WriteAttributeString("mode", "relative");
        writer.WriteAttributeString("time", "00:00:00.000");
        writer.WriteEndElement(); // Edit
        writer.WriteEndElement(); // Head
        writer.WriteStartElement("Tail");
        writer.WriteStartElement("Edit");
        writer.WriteAttributeString("mode", "relative");
        writer.WriteAttributeString("time", "00:00:00.000");
        writer.WriteEndElement(); // Edit
        writer.WriteEndElement(); // Tail
        writer.WriteEndElement(); // Audio

        // Image track — metadata frame sequence spanning the whole duration
        writer.WriteStartElement("Image");
        // Loop fill with an explicit frame count lets the single first image path stand for the
        // whole metadata sequence.
        writer.WriteAttributeString("fill", "loop");
        writer.WriteAttributeString("location", firstFramePath);
        // Frame count and duration come from the same inputs, so the image track spans exactly the
        // audio length.
        writer.WriteAttributeString("frames", totalFrames.ToString());
        writer.WriteAttributeString("duration", totalDuration);
        writer.WriteAttributeString("layout", "stretch");
        writer.WriteEndElement(); // Image

        writer.WriteEndElement(); // Segment
        writer.WriteEndElement(); // Sequence
        writer.WriteEndElement(); // Composition

        writer.WriteEndDocument();
    }

    private static string FormatDuration(double totalSeconds)
    {
        // Hours are not capped, so a duration over 99 hours prints with more than two hour digits.
        var hours = (int)(totalSeconds / 3600);
        var minutes = (int)((totalSeconds % 3600) / 60);
        // Seconds keep their fraction, e.g. 3725.5 seconds becomes "01:02:05.500".
        var seconds = totalSeconds % 60;
        return FormattableString.Invariant($"{hours:D2}:{minutes:D2}:{seconds:00.000}");
    }
}

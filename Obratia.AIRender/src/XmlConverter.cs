/*
 * Collects transcription results in memory, passing each one through a profanity detector when a
 * profanity CSV is configured, and writes them all as a single XML document when Close or Drain is
 * called. The constructor creates the output directory and empties the file; when no output path
 * is configured, writes go to TextWriter.Null. Close serializes the whole list with surrounding
 * whitespace trimmed from each text, then disposes the writer and clears the list.
 */
using System.Xml.Serialization;

/// <summary>
/// Collects transcription results and writes them as XML to the
/// configured output file.
/// </summary>
public class XmlConverter : ISttResultSink
{
    private string filePath = string.Empty;
    private string? directory;
    private XmlSerializer serializer;
    private List<SttResult> xmlResultsList;
    private ProfanityDetector? profanityDetector;
    private TextWriter writer;

    public XmlConverter(Configuration configuration)
    {
        if (configuration.outputs?.xmlOutputFilePath is not null)
        {
            filePath = configuration.outputs.xmlOutputFilePath;
            directory = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
            // Empties any existing file before the writer is opened.
            File.WriteAllText(filePath, string.Empty);
            writer = new StreamWriter(filePath);
        }
        else
        {
            writer = TextWriter.Null;
        }

        serializer = new XmlSerializer(typeof(List<SttResult>));
        xmlResultsList = [];
        if (configuration?.profanityCSVFile is not null)
        {
            profanityDetector = new ProfanityDetector(configuration);
        }
    }

    public void Submit(SttResult sttResult)
    {
        if (profanityDetector is not null)
        {
            // The detector's returned result replaces the submitted one.
            sttResult = profanityDetector.DetectProfanity(sttResult);
        }
        xmlResultsList.Add(sttResult);
    }

    public void Drain() => Close();

    /// <summary>
    /// Serializes everything in one call, so nothing reaches the file before this runs; the writer
    /// is disposed afterwards, so it works only once.
    /// </summary>
    public void Close()
    {
        // Serialize the XmlConverter.xmlResultsList
        var trimmedList = xmlResultsList.Select(r =>
        {
            SttResult copy = r.Copy();
            copy.Text = copy.Text.Trim();
            return copy;
        }).ToList();
        serializer.Serialize(writer, trimmedList);
        writer.Dispose();
        xmlResultsList.Clear();
    }
}

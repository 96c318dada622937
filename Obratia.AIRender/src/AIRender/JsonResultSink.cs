/*
 * Collects speech-to-text results in memory and writes them as one JSON array when drained. With a
 * configured path, the constructor creates the directory and empties the file up front. With a
 * profanity CSV configured, each submitted result passes through ProfanityDetector before it is
 * stored.
 */
namespace AIRender;
using System.Text.Json;

public class JsonResultSink : ISttResultSink
{
    private string directory;
    private string filePath = string.Empty;
    private List<SttResult> jsonResultsList = new();
    private ProfanityDetector? profanityDetector;

    public JsonResultSink(Configuration configuration)
    {
        // Without a configured output path the file path stays empty, and Close writes no file.
        if (configuration.outputs?.jsonOutputFilePath != null)
        {
            filePath = configuration.outputs.jsonOutputFilePath;
            directory = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
            File.WriteAllText(filePath, string.Empty);

        }

        if (configuration?.profanityCSVFile is not null)
        {
            profanityDetector = new ProfanityDetector(configuration);
        }
    }

    public void Submit(SttResult sttResult)
    {
        if (profanityDetector is not null)
        {
            sttResult = profanityDetector.DetectProfanity(sttResult);
        }
        jsonResultsList.Add(sttResult);
    }

    public void Drain()
    {
        Close();
    }

    public void Close()
    {
        // Trimming is applied to what Copy returns, not to the stored entry itself.
        var jsonResultsTrimmed = jsonResultsList.Select(r =>
        {
            var copy = r.Copy();
            copy.Text = copy.Text.Trim();
            return copy;
        }).ToList();

        string jsonString = JsonSerializer.Serialize(jsonResultsTrimmed);
        // Each Close rewrites the whole file from the current list and then empties the list, so a
        // second Close with nothing submitted writes an empty array.
        if (!string.IsNullOrEmpty(filePath))
        {
            File.WriteAllText(filePath, jsonString);
        }
        jsonResultsList.Clear();
    }
}

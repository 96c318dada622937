using Serilog;
using System.Text;

namespace AIRender.Translation;

/// <summary>
/// Writes the transcript as comma-joined rows.  In live mode each result is appended to the file
/// as it is submitted; in final mode the results are held and the whole file is written once when
/// the job is drained.
/// </summary>
public class CsvConverter : ISttResultSink
{
    /// <summary>
    /// Live appends each row as it arrives; Final holds the rows and writes the file once in Drain.
    /// </summary>
    public enum Mode { Live, Final }

    private readonly Mode mode;
    private string directory;
    private ProfanityDetector? profanityDetector;

    private CancellationTokenSource? _keepAliveCts;
    private Task? _keepAliveTask;
    private string filePath = string.Empty;

    // Every result submitted to this sink, with the text that was appended to the file for it
    // (null in final mode, where nothing is appended).
    private readonly List<(SttResult Result, string Appended)> written = new();

    /// <summary>
    /// Column order must match Render, where Confidence comes before StartTimeCode. A reader that
    /// maps by position depends on this order.
    /// </summary>
    private const string Header = "Text,Start,End,Confidence,StartTimeCode,ProfanityDetected,EndTimeCode,Speaker\n";

    public CsvConverter(Configuration configuration, Mode mode = Mode.Live)
    {
        this.mode = mode;

        // Each mode reads its own output path, so a live and a final sink can share one
        // configuration without writing to the same file.
        var resultFile = mode == Mode.Final
            ? configuration.outputs?.finalCsvOutputFilePath
            : configuration.outputs?.csvOutputFilePath;

        // When no path is configured, filePath stays empty and no keep-alive is started. Final
        // mode then writes nothing in WriteFinal.
        if (resultFile != null)
        {
            this.filePath = resultFile;
            directory = Path.GetDirectoryName(filePath);

            if (!string.IsNullOrEmpty(directory))
                Directory.CreateDirectory(directory);

            // This overwrites any existing file. In final mode the file holds only the header
            // until Drain.
            File.WriteAllText(filePath, Header);

            // Keep-alive: touch the file every 30s while the job runs.  Drain() stops it before
            // the transcript is declared complete.
            _keepAliveCts = new CancellationTokenSource();
            _keepAliveTask = FileKeepAlive.TouchPeriodically(
                filePath,
                TimeSpan.FromSeconds(30),
                _keepAliveCts.Token);
        }

        if (configuration?.profanityCSVFile != null)
            profanityDetector = new ProfanityDetector(configuration);
    }

    /// <summary>
    /// Receives one result: the live sink writes it to disk as it is produced, the final sink
    /// holds it back until the end of the job.
    /// </summary>
    /// <param name="sttResult">STT result received from Provider.</param>
    public void Submit(SttResult sttResult)
    {
        // Profanity is flagged before the result is stored or rendered, so both modes record the
        // flagged result.
        if (profanityDetector != null)
            sttResult = profanityDetector.DetectProfanity(sttResult);

        if (mode == Mode.Final)
        {
            // nothing is written yet -- the file is written once when the job is drained.
            written.Add((sttResult, AppendedText: null));
            return;
        }

        // In live mode each result is appended at once. The rendered text is kept so
        // ReportLiveDrift can compare it later.
        WriteToCsv(filePath, new List<SttResult>(1) { sttResult });
    }

    /// <summary>
    /// Declares the transcript complete: stops the keep-alive, then writes the final sink's file
    /// from the results it has been holding, or, for the live sink, reports how many of the
    /// appended rows now render differently.
    /// </summary>
    public void Drain()
    {
        // The keep-alive is stopped first, so no touch can land on the file after the final write.
        // The null check makes a second Drain skip this block.
        if (_keepAliveCts != null)
        {
            _keepAliveCts.Cancel();
            // Waiting on a cancelled task throws AggregateException, which is the normal way this
            // ends.
            try { _keepAliveTask?.Wait(); }
            catch (AggregateException) { /* cancellation is the expected shutdown path */ }
            _keepAliveCts.Dispose();
            _keepAliveCts = null;
        }

        if (mode == Mode.Final)
            WriteFinal();
        else
            ReportLiveDrift();
    }

    private void WriteFinal()
    {
        // Final mode with no configured path keeps the results in memory but writes no file.
        if (string.IsNullOrEmpty(filePath)) return;

        var sb = new StringBuilder(Header);
        foreach (var (result, _) in written)
            sb.Append(Render(result));

        File.WriteAllText(filePath, sb.ToString());
        Log.Information("final csv: wrote {rows} row(s) to {path} after the end-of-job corrections", written.Count, filePath);
    }

    private void ReportLiveDrift()
    {
        if (written.Count == 0) return;

        // A row has drifted when its result now renders differently from the text appended for it.
        int drifted = 0;
        foreach (var (result, appended) in written)
        {
            // Render is run again on the result held in the list and compared with the text that
            // was appended for it.
            if (Render(result) != appended) drifted++;
        }

        if (drifted == 0)
        {
            Log.Information("live csv: {rows} row(s) appended to {path}, none superseded by the end-of-job correction", written.Count, filePath);
            return;
        }

        Log.Information("live csv: {rows} row(s) appended to {path} and left as appended; {changed} of them now render differently (the corrected rows are in the final csv, if one was requested)",
            written.Count, filePath, drifted);
    }

    private void WriteToCsv(string filePath, List<SttResult> results)
    {
        foreach (var result in results)
        {
            var text = Render(result);
            if (!string.IsNullOrEmpty(filePath))
                File.AppendAllText(filePath, text);
            written.Add((result, text));
        }
    }

    private static string Render(SttResult result)
    {
        return FormattableString.Invariant($"{EscapeCsvValue(result.Text)},{result.Start},{result.End},{result.Confidence},{result.StartTimeCode},{result.ProfanityDetected},{result.EndTimeCode},{EscapeCsvValue(result.Speaker)}\n");
    }

    /// <summary>
    /// Escapes a string value for CSV format.
    /// </summary>
    /// <param name="value">The string value to escape.</param>
    /// <returns>The escaped string value.</returns>
    public static string EscapeCsvValue(string value)
    {
        // Null and empty both become an empty field.
        if (string.IsNullOrEmpty(value))
        {
            return string.Empty;
        }

        // If value contains comma, double quote, or newline, wrap the value in double quotes
        // and replace all double quotes with two double quotes.
        if (value.Contains(",") || value.Contains("\"") || value.Contains("\n"))
        {
            // Example: a "b",c becomes "a ""b"",c", with the whole value wrapped in quotes.
            value = value.Replace("\"", "\"\"");
            value = $"\"{value}\"";
        }

        return value;
    }
}

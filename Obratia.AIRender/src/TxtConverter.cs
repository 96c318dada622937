using Serilog;

public class TxtConverter : ISttResultSink
{
  private string directory;
  private string filePath = string.Empty;

  // Each result this sink wrote, with the line it appended for it. Drain re-renders
  // the results and compares them to the written lines, so an in-place edit of a
  // result after it was submitted shows up in the log.
  private readonly List<(SttResult Result, string Line)> written = new();

  private ProfanityDetector profanityDetector;

  public TxtConverter(Configuration configuration)
  {
    if (configuration.outputs?.txtOutputFilePath != null)
    {
      filePath = configuration.outputs.txtOutputFilePath;
      directory = Path.GetDirectoryName(filePath);
      //create directories if needed
      if (!string.IsNullOrEmpty(directory))
      {
        Directory.CreateDirectory(directory);
      }
      // Truncate at construction; each Submit then appends.
      File.WriteAllText(filePath, string.Empty);

    }
    if(configuration?.profanityCSVFile!=null)
    {
      profanityDetector = new ProfanityDetector(configuration);
    }
  }

  /// <summary>
  /// The profanity detector may return a different object. That object is the one written and
  /// tracked for later checks.
  /// </summary>
  public void Submit(SttResult sttResult)
  {
    if(profanityDetector!=null)
    {
      sttResult = profanityDetector.DetectProfanity(sttResult);
    }
    WriteResultSegmentsToFile(new List<SttResult> { sttResult });
  }

  public void Drain()
  {
    ReportDrift();
  }

  /// <summary>
  /// Re-renders every appended line and reports any whose fields no longer render
  /// to what was written. A mismatch means the item it describes moved after its
  /// sync Submit returned — something in the pipeline edited the object it had
  /// already handed over. The file is left untouched.
  /// </summary>
  private void ReportDrift()
  {
    if (written.Count == 0)
    {
      return;
    }

    var changed = 0;
    foreach (var (result, line) in written)
    {
      if (Render(result) != line)
      {
        changed++;
      }
    }

    if (changed == 0)
    {
      Log.Debug("txt: {rows} line(s) appended to {path}, all still current", written.Count, filePath);
    }
    else
    {
      Log.Warning("txt: {changed} of {rows} line(s) in {path} no longer match what "
                  + "this sink would render now; the file was left as appended. A rendered "
                  + "field moved after it was written — check for an in-place edit of a "
                  + "shared SttResult",
                  changed, written.Count, filePath);
    }
  }

  private void WriteResultSegmentsToFile(List<SttResult> resultsList)
  {
    // Writes one line per result that has text, in list order.
    foreach (var result in resultsList)
    {
      // Results with null text are skipped entirely and are not tracked for the later check.
      if (result.Text != null)
      {
        var line = Render(result);
        // The line is written on every Submit, with no buffering. When no output path is
        // configured, filePath stays empty.
        if (!string.IsNullOrEmpty(filePath))
        {
          File.AppendAllText(filePath, line);
        }
        written.Add((result, line));
      }
    }
  }

  /// <summary>
  /// The tab-joined line this sink appends for one result — trimmed text, then
  /// Start, End, Confidence, StartTimeCode, ProfanityDetected, EndTimeCode,
  /// newline. Text must be non-null.
  /// </summary>
  private static string Render(SttResult result) =>
    $"{result.Text.Trim().Replace('\t', ' ')}\t{result.Start}\t{result.End}\t{result.Confidence}\t{result.StartTimeCode}\t{result.ProfanityDetected}\t{result.EndTimeCode}\n";
}

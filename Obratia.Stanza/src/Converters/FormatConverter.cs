/*
 * Converts subtitle or caption data into a TTML wrapper. The byte overload stages the content in a
 * temp file and hands it to the path overload. The path overload turns optional JSON options into
 * reader and converter property maps and probes the file's container and subtitle format through
 * DibProperties. It then either runs a workflow script through a FormatConverter instance or reads
 * the file as UTF-8 TTML directly. Static helpers also detect drop-frame timecode in SCC files.
 */
using Microsoft.AspNetCore.StaticFiles;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text;
using Obratia.Dib;
using Console = System.Console;
using Obratia.Stanza.Converters.Workflow;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.Converters
{
  /// <summary>
  /// An instance holds one generated workflow script and its output path, which GetTtml consumes.
  /// </summary>
  public class FormatConverter
  {

    /// <summary>
    /// Workflow script built in the constructor that pipes the reader's first subtitle track
    /// through the converter into the TTML writer.
    /// </summary>
    private readonly string _script;

    /// <summary>
    /// Temp file the writer produces; GetTtml reads it back and then schedules its deletion.
    /// </summary>
    private readonly string _ttmlPath;

    /// <summary>
    /// Converts a subtitle/caption file to TTML format using Cieloquant.
    /// </summary>
    /// <param name="dibProperties"></param>
    /// <param name="content">The subtitle file content</param>
    /// <param name="optionsJson">Optional format-specific export options as a JSON string</param>
    /// <param name="language"></param>
    /// <returns>The converted TTML wrapper</returns>
    public static async Task<TtmlWrapper> Convert(DibProperties? dibProperties, byte[] content, string? optionsJson, string language = "", bool demoMode = false)
    {
      // The name is taken before the try so that the finally block can remove the file on both
      // success and failure.
      var path = WflTools.GetTempName();
      try
      {

        // The path overload works from a file on disk, so the bytes are written out first.
        await File.WriteAllBytesAsync(path, content);

        // Convert the file to TTML using the Cieloquant converter
        var wrapper = await Convert(dibProperties, path, optionsJson, language, demoMode);

        return wrapper;
      }
      catch (Exception)
      {
        throw;
      }
      finally
      {
        // Delete errors are swallowed so that a cleanup failure cannot replace the returned
        // wrapper or the exception being rethrown.
        if (File.Exists(path))
        {
          try
          {
            File.Delete(path);
          }
          catch (Exception)
          {
            //ignore
          }
        }
      }
    }


    public static async Task<TtmlWrapper> Convert(DibProperties? dibProperties, string path, string? optionsJson, string language = "", bool demoMode = false)
    {
      // A null optionsJson is passed as an empty string; the null checks below cover the case
      // where no options object results.
      dynamic? options = JsonConvert.DeserializeObject(optionsJson ?? "");
      // Reader defaults; a valid framerate option adds TimeScale, FrameDuration and DropFrame to
      // them.
      Dictionary<string, object> readerProperties = new Dictionary<string, object>
      {
        { "SubtitleSegmentation", false },
        { "IgnoreTimecode", true },
      };
      Dictionary<string, object> ciemProperties = new Dictionary<string, object>();

      // Apply options
      if (!string.IsNullOrEmpty(language))
        ciemProperties["SubtitleSourceEncoding"] = language;
      // Fixed output settings: raw TTML profile, output at 29.97 drop-frame, and a watermark only
      // in demo mode.
      ciemProperties["OutputFormat"] = "ttml";
      ciemProperties["SubtitleTtmlProfile"] = 5; //raw
      ciemProperties["NormalizeRegions"] = true;
      ciemProperties["CaptionReformatRollUpToPopOn"] = -1;
      ciemProperties["StartingTimecodeMode"] = 0;
      ciemProperties["StartFrame"] = 0;
      ciemProperties["CaptionOutputFrameRate"] = 29.97;
      ciemProperties["CaptionOutputDropFrame"] = true;
      ciemProperties["SubtitleApplyWatermark"] = demoMode;

      if (options != null && options.framerate != null)
      {
        double rate = 0;
        bool dropFrame = false;
        // If dropframe is absent, reading it throws after rate has already been set, so rate is
        // kept and dropFrame stays false, e.g. {"framerate":{"framerate":25}} gives rate 25 and
        // non-drop.
        try
        {
          rate = options.framerate?.framerate?.Value ?? 0;
          dropFrame = options.framerate?.dropframe.Value ?? false;
        }
        catch (Exception)
        {
          //ignore
        }
        // A rate of 0 means the value was missing or unreadable, and the reader keeps its timing
        // defaults.
        if (rate != 0)
        {
          Rational64 fps;
          // NTSC rates within 0.01 snap to exact ratios, e.g. 29.97 becomes 30000/1001, giving
          // TimeScale 30000 and FrameDuration 1001.
          if (Math.Abs(rate - 23.976) < 0.01)
            fps = new Rational64(24000, 1001);
          else if (Math.Abs(rate - 29.97) < 0.01)
            fps = new Rational64(30000, 1001);
          else if (Math.Abs(rate - 59.94) < 0.01)
            fps = new Rational64(60000, 1001);
          else
            fps = Rational64.FromDouble(rate);
          readerProperties["TimeScale"] = fps.numerator;
          readerProperties["FrameDuration"] = fps.denominator;
          readerProperties["DropFrame"] = dropFrame;
        }
      }

      // CC1–CC4 map to channels 0–3, and CC3 and CC4 also select source field 1. Service 1–6 map
      // to 10–15. Any other name leaves the channel unset.
      if (options != null && options.channel != null)
      {
        string channel = options.channel ?? "";
        switch (channel)
        {
          case "CC1":
            ciemProperties["SubtitleCaptionChannel"] = 0;
            break;
          case "CC2":
            ciemProperties["SubtitleCaptionChannel"] = 1;
            break;
          case "CC3":
            ciemProperties["SubtitleCaptionChannel"] = 2;
            ciemProperties["SccSourceField"] = 1;
            break;
          case "CC4":
            ciemProperties["SubtitleCaptionChannel"] = 3;
            ciemProperties["SccSourceField"] = 1;
            break;
          case "Service 1":
            ciemProperties["SubtitleCaptionChannel"] = 10;
            break;
          case "Service 2":
            ciemProperties["SubtitleCaptionChannel"] = 11;
            break;
          case "Service 3":
            ciemProperties["SubtitleCaptionChannel"] = 12;
            break;
          case "Service 4":
            ciemProperties["SubtitleCaptionChannel"] = 13;
            break;
          case "Service 5":
            ciemProperties["SubtitleCaptionChannel"] = 14;
            break;
          case "Service 6":
            ciemProperties["SubtitleCaptionChannel"] = 15;
            break;
        }
      }

      //identify the subtitle file we got
      uint format = SubtitleFormat.Unknown;
      string containerFormat = String.Empty;
      if (dibProperties is not null)
      {
        // Probe errors are ignored, and each value keeps whatever was assigned before the failure.
        try
        {
          containerFormat = await dibProperties.GetFormat(path);   // e.g. "MP4 (H.264/AAC)"
          format = await dibProperties.GetSubtitleFormat(path);
          Console.WriteLine($"containerFormat: {containerFormat}, format: {DibProperties.FourToString(format)}");

        }
        catch (Exception)
        {
          //ignore
        }
      }

      string ttml;
      // The file passes through unconverted only when it is bare TTML with no container and demo
      // mode is off, or when there is no DibProperties. A demo run always converts so that the
      // watermark is applied.
      if (dibProperties is not null && ((format != SubtitleFormat.TTML || containerFormat != String.Empty) || demoMode))
      {
        //Cieloquant it...
        var formatConverter = new FormatConverter(path, readerProperties, ciemProperties, demoMode);
        ttml = await formatConverter.GetTtml();
      }
      else
      {
        // Passthrough reads through ExternalStorageProvider rather than the workflow script.
        var content = await ExternalStorageProvider.ReadAllBytesAsync(path);

        // Detect and skip UTF-8 BOM.
        if (content.Length > 3 && content[0] == 0xEF && content[1] == 0xBB && content[2] == 0xBF)
        {
          // The BOM is dropped so the string starts at the XML. A file of exactly three BOM bytes
          // is not matched and is decoded whole.
          ttml = Encoding.UTF8.GetString(content, 3, content.Length - 3);
        }
        else
        {
          ttml = Encoding.UTF8.GetString(content);
        }
      }

      return TtmlWrapper.Create(ttml);
    }

    /// <summary>
    /// Constructs a conversion object with a WorkflowCommon.DataModel.Subtitle Cieloquant conversion specification
    /// </summary>
    /// <param name="srcPath"></param>
    /// <param name="readerProperties"></param>
    /// <param name="ciemProperties"></param>
    /// <param name="demoMode"></param>
    public FormatConverter(string srcPath, Dictionary<string, object> readerProperties, Dictionary<string, object> ciemProperties, bool demoMode)
    {
      _ttmlPath = WflTools.GetTempName();
      // Reader properties go in twice, as the JSON constructor argument and as serialized property
      // assignments.
      _script =
        $"""

         var reader = new ContainerReader({WflTools.GetScriptPath(srcPath)}, '', {JsonConvert.SerializeObject(readerProperties)});
         {WflTools.SerializeWflProperties(readerProperties, "reader")}
         var ciem = new SubtitleConverter('ciem');
         {WflTools.SerializeWflProperties(ciemProperties, "ciem")}
         var writer = new ContainerWriter({WflTools.GetScriptPath(_ttmlPath)}, 'ttml');
         reader.tracks.subtitle[0]->ciem->writer;
         
         """;
    }

    /// <summary>
    /// Gets TTML from the entire conversion process
    /// </summary>
    /// <returns>TTML string</returns>
    public async Task<string> GetTtml()
    {
      // Step receives progress updates and discards them. The output file is read only after the
      // script has finished.
      await WflTools.RunScriptAsync(_script, Step);
      var ttml = await File.ReadAllTextAsync(_ttmlPath);
      // Deletion is started but not awaited, so the TTML is returned without waiting for cleanup.
      _ = WflTools.DeleteTempFilesAsync(_ttmlPath);
      return ttml;
    }

    private void Step(float progress)
    {

    }

    /// <summary>
    /// Detects whether an SCC file uses drop-frame timecode by inspecting
    /// the timecode separator on the first timecode line.
    /// Drop-frame uses ';' (e.g. 00:00:03;15), non-drop-frame uses ':' (e.g. 00:00:03:15).
    /// Returns null if no timecode lines are found.
    /// </summary>
    public static bool? DetectSccDropFrame(byte[] content)
    {
      // Lines are split on newline, and Trim removes a trailing carriage return from CRLF files.
      var text = Encoding.ASCII.GetString(content);
      var lines = text.Split('\n');
      foreach (var raw in lines)
      {
        var line = raw.Trim();
        // Length above 8 guarantees index 8, the seconds/frames separator in HH:MM:SS;FF. Header
        // lines that do not start with a digit are skipped, and the first digit line with ';' or
        // ':' there decides the result.
        if (line.Length > 8 && char.IsDigit(line[0]))
        {
          // Timecode format: HH:MM:SS;FF (drop) or HH:MM:SS:FF (non-drop)
          if (line[8] == ';') return true;
          if (line[8] == ':') return false;
        }
      }
      return null;
    }

    /// <summary>
    /// Detects drop-frame flag from an SCC file on disk.
    /// </summary>
    public static bool? DetectSccDropFrame(string path)
    {
      // Reads the whole file synchronously and applies the byte-based check.
      return DetectSccDropFrame(File.ReadAllBytes(path));
    }

  }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obratia.Dib;
using Obratia.Stanza.Converters.Models;

namespace Obratia.Stanza.Converters.Workflow;

/// <summary>
/// Runs the workflow scripts the converters generate (readers, subtitle converters and writers
/// joined by '->') through the media engine's parser and workflow, and makes the temporary files
/// and script literals they need.
/// </summary>
public static class WflTools
{
    private static readonly XNamespace Ttp = "http://www.w3.org/ns/ttml#parameter";

    /// <summary>
    /// A new path in the temporary folder; no file is created there.
    /// </summary>
    public static string GetTempName()
    {
        return Path.Combine(Path.GetTempPath(), "stanza-" + System.Guid.NewGuid().ToString("N") + ".tmp");
    }

    /// <summary>
    /// The path as a script string literal: "C:\a'b" gives 'C:\\a\'b'.
    /// </summary>
    public static string GetScriptPath(string path)
    {
        return "'" + (path ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'") + "'";
    }

    /// <summary>
    /// Writes a TTML document to a temporary .ttml file for a script to read; a document without a
    /// frame rate gets the export's, so frame-based times read at that rate.
    /// </summary>
    public static async Task<string> SaveTtml(string ttml, double framerate)
    {
        var path = Path.ChangeExtension(GetTempName(), ".ttml");
        var document = XDocument.Parse(ttml);
        var tt = document.Root;
        if (tt != null && tt.Attribute(Ttp + "frameRate") == null && framerate > 0)
        {
            var rounded = Math.Round(framerate);
            tt.SetAttributeValue(Ttp + "frameRate", rounded.ToString(CultureInfo.InvariantCulture));
            if (Math.Abs(rounded - framerate) > 0.001)
            {
                tt.SetAttributeValue(Ttp + "frameRateMultiplier", "1000 1001");
            }
        }

        await File.WriteAllTextAsync(path, document.ToString(SaveOptions.DisableFormatting), new UTF8Encoding(false));
        return path;
    }

    /// <summary>
    /// Parses and runs a script, reporting its progress (0 to 1) every delay milliseconds. A
    /// failure of the script throws with the engine's message; cancelling stops the workflow and
    /// throws OperationCanceledException. The temporary files given are deleted afterwards.
    /// </summary>
    public static Task RunScriptAsync(string script, Action<float> progress, CancellationToken cancellationToken = default,
        int delay = 100, params string[] tempFiles)
    {
        return Task.Run(() =>
        {
            try
            {
                using var parser = new CParser();
                using var statement = new CString(script);
                using var topology = parser.ParseString(statement) ?? throw new InvalidOperationException("The workflow script could not be parsed.");
                using var workflow = new CWorkflow(topology);
                workflow.Begin();
                try
                {
                    while (!workflow.WaitForCompletion(Math.Max(delay, 1)))
                    {
                        if (cancellationToken.IsCancellationRequested)
                        {
                            workflow.Stop();
                            workflow.WaitForCompletion(-1);
                            cancellationToken.ThrowIfCancellationRequested();
                        }

                        progress?.Invoke(workflow.GetProgress());
                    }

                    cancellationToken.ThrowIfCancellationRequested();
                    using var result = workflow.GetResult();
                    if (result.Failed())
                    {
                        throw new InvalidOperationException(result.GetErrorMessage());
                    }

                    progress?.Invoke(1f);
                }
                finally
                {
                    workflow.End();
                }
            }
            finally
            {
                DeleteTempFiles(tempFiles);
            }
        }, cancellationToken);
    }

    public static Task DeleteTempFilesAsync(params string[] paths)
    {
        return Task.Run(() => DeleteTempFiles(paths));
    }

    private static void DeleteTempFiles(IEnumerable<string> paths)
    {
        foreach (var path in paths ?? Enumerable.Empty<string>())
        {
            try
            {
                if (!string.IsNullOrEmpty(path) && path.IndexOfAny(Path.GetInvalidPathChars()) < 0 && File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception)
            {
                // a file still in use stays behind in the temporary folder
            }
        }
    }

    /// <summary>
    /// One assignment for each property: { "StartFrame": 0 } for "ciem" gives "ciem.StartFrame = 0;".
    /// </summary>
    public static string SerializeWflProperties(Dictionary<string, object> properties, string name)
    {
        var builder = new StringBuilder();
        foreach (var (key, value) in properties)
        {
            builder.AppendLine($"{name}.{key} = {Literal(value)};");
        }

        return builder.ToString();
    }

    /// <summary>
    /// The caption channel of each input of the fan-in converter, from the serialized channel
    /// settings (one entry per program, in the order of the inputs).
    /// </summary>
    public static string MapChannels(string channelSettings)
    {
        if (string.IsNullOrWhiteSpace(channelSettings))
        {
            return string.Empty;
        }

        var token = JToken.Parse(channelSettings);
        var settings = token is JArray ? token.ToObject<EmbedSettings[]>() : new[] { token.ToObject<EmbedSettings>() };
        return $"cfic.ChannelMap = {JsonConvert.SerializeObject(settings)};";
    }

    /// <summary>
    /// The extended data service fields of the fan-in converter, from the serialized XDS settings;
    /// empty fields are left out.
    /// </summary>
    public static string GetXdsSettings(string xdsSettings)
    {
        if (string.IsNullOrWhiteSpace(xdsSettings))
        {
            return string.Empty;
        }

        var xds = JsonConvert.DeserializeObject<XdsSettings>(xdsSettings);
        if (xds == null)
        {
            return string.Empty;
        }

        var builder = new StringBuilder();
        if (!string.IsNullOrWhiteSpace(xds.XdsRating))
        {
            builder.AppendLine($"cfic.XdsRating = {Literal(xds.XdsRating)};");
        }

        if (!string.IsNullOrWhiteSpace(xds.XdsProgramName))
        {
            builder.AppendLine($"cfic.XdsProgramName = {Literal(xds.XdsProgramName)};");
        }

        if (!string.IsNullOrWhiteSpace(xds.XdsProgramType))
        {
            builder.AppendLine($"cfic.XdsProgramType = {Literal(xds.XdsProgramType)};");
        }

        return builder.ToString();
    }

    private static string Literal(object value)
    {
        return value switch
        {
            null => "''",
            bool b => b ? "true" : "false",
            string s => "'" + s.Replace("\\", "\\\\").Replace("'", "\\'") + "'",
            IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
            _ => "'" + value.ToString()!.Replace("\\", "\\\\").Replace("'", "\\'") + "'",
        };
    }
}

/// <summary>
/// Progress of one step of a job inside the share of the whole job it covers.
/// </summary>
public static class Progress
{
    /// <summary>
    /// A step covering 40 to 100 percent at 0.5 of its own work gives 70.
    /// </summary>
    public static float MapProgress(uint start, uint end, float current)
    {
        var fraction = float.IsNaN(current) ? 0f : Math.Clamp(current, 0f, 1f);
        return start + (end - (float)start) * fraction;
    }
}

using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Obratia.Stanza.Converters.Workflow;

namespace Obratia.Stanza.Converters;

/// <summary>
/// Writes a program's TTML as a subtitle or caption file of the given format ("srt", "vtt",
/// "scc", ...) next to the export name, by running a conversion script.
/// </summary>
public class CaptionConverter
{
    private readonly string _ttml;
    private readonly string _format;
    private readonly double _framerate;
    private readonly bool _dropFrame;
    private readonly string _options;
    private readonly bool _demoMode;
    private readonly string _filePath;
    private readonly CancellationToken _cancellationToken;

    public CaptionConverter(string ttml, string format, double framerate, bool dropFrame, string options, bool demoMode,
        string fullFileNameWithoutExtension, CancellationToken cancellationToken)
    {
        _ttml = ttml;
        // The engine names formats with four characters, so "srt" is passed as "srt ".
        _format = format.Trim().PadRight(4);
        _framerate = framerate;
        _dropFrame = dropFrame;
        _options = options;
        _demoMode = demoMode;
        _filePath = fullFileNameWithoutExtension + "." + format.Trim();
        _cancellationToken = cancellationToken;
    }

    public string FilePath => _filePath;

    public async Task Start()
    {
        var source = await WflTools.SaveTtml(_ttml, _framerate);
        var script = $@"
            var reader = new ContainerReader({WflTools.GetScriptPath(source)});
            var ciem = new SubtitleConverter('ciem');
            ciem.OutputFormat = {WflTools.GetScriptPath(_format)};
            ciem.CaptionOutputFrameRate = {_framerate.ToString(CultureInfo.InvariantCulture)};
            ciem.CaptionOutputDropFrame = {(_dropFrame ? "true" : "false")};
            ciem.StartingTimecodeMode = 0;
            ciem.StartFrame = 0;
            ciem.SubtitleApplyWatermark = {(_demoMode ? "true" : "false")};
            {ChannelOption()}
            var writer = new ContainerWriter({WflTools.GetScriptPath(_filePath)}, 'sdoc');
            reader.tracks.subtitle[0]->ciem->writer;";
        await WflTools.RunScriptAsync(script, null, _cancellationToken, 100, source);
    }

    /// <summary>
    /// The caption channel the options name ("CC1" to "CC4", "Service 1" to "Service 6"), as the
    /// import reads it.
    /// </summary>
    private string ChannelOption()
    {
        if (string.IsNullOrWhiteSpace(_options))
        {
            return string.Empty;
        }

        var channel = (string?)(JToken.Parse(_options) as JObject)?["channel"];
        return channel switch
        {
            "CC1" => "ciem.SubtitleCaptionChannel = 0;",
            "CC2" => "ciem.SubtitleCaptionChannel = 1;",
            "CC3" => "ciem.SubtitleCaptionChannel = 2;\nciem.SccOutputField = 1;",
            "CC4" => "ciem.SubtitleCaptionChannel = 3;\nciem.SccOutputField = 1;",
            { } s when s.StartsWith("Service ") && int.TryParse(s.Substring(8), out var n) && n is >= 1 and <= 6
                => $"ciem.SubtitleCaptionChannel = {9 + n};",
            _ => string.Empty,
        };
    }
}

/*
 * Writes a copy of a video with the given TTMLs embedded as one caption stream of the chosen type.
 * `Start` reads the video's frame rate and saves each TTML through `WflTools.SaveTtml`. It then
 * generates a script in which each saved file passes through its own converter into a shared
 * fan-in converter, whose output is written with the first video track and every audio track.
 * Failures are reported to the operation through `SetError`, which also throws, while cancellation
 * passes through unreported.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obratia.Stanza.Converters.Workflow;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.Converters;

/// <summary>
/// Embeds programs as CEA-608/708 captions into a copy of a video: the TTMLs are fanned into one
/// caption stream on the channels the settings give, which is written beside the video and audio
/// tracks into the chosen container.
/// </summary>
public class TextMuxer
{
    private readonly ILogger<TextMuxer> _logger;
    private readonly DibProperties _dibProperties;
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;
    private readonly CancellationToken _cancellationToken;
    private readonly Guid _operationId;
    private readonly string[] _sourceTtmls;
    private readonly string _sourceVideo;
    private readonly string _format;
    private readonly string _type;
    private readonly double _offset;
    private readonly bool _dropFrame;
    private readonly string _settings;
    private readonly string _xdsSettings;
    private readonly bool _demoMode;
    private readonly int _delay;
    private readonly string _target;

    public TextMuxer(ILogger<TextMuxer> logger, DibProperties dibProperties, Guid operationId, string[] ttmls, string video,
        string format, string type, double offset, bool dropFrame, string settings, string xdsSettings, bool demoMode,
        ExportLocation exportSettings, ILongRunningOperationsNotificator longRunningOperationsNotificator,
        string fullFileNameWithoutExtension, CancellationToken cancellationToken)
    {
        _logger = logger;
        _dibProperties = dibProperties;
        _operationId = operationId;
        _sourceTtmls = ttmls;
        _sourceVideo = video;
        // Container defaults to "mp4", caption type to "c708"; both are trimmed.
        _format = string.IsNullOrWhiteSpace(format) ? "mp4" : format.Trim();
        _type = string.IsNullOrWhiteSpace(type) ? "c708" : type.Trim();
        _offset = offset;
        _dropFrame = dropFrame;
        _settings = settings;
        _xdsSettings = xdsSettings;
        _demoMode = demoMode;
        _longRunningOperationsNotificator = longRunningOperationsNotificator;
        _cancellationToken = cancellationToken;
        // An update interval below 1 falls back to 100.
        _delay = exportSettings.UpdateInterval < 1 ? 100 : exportSettings.UpdateInterval;
        // The output extension is the lower-cased format, so a format of "MOV" writes "name.mov".
        _target = fullFileNameWithoutExtension + "." + _format.ToLowerInvariant();
        _logger.LogInformation("Export file: {target}", _target);
    }

    public string FilePath => _target;

    public async Task Start()
    {
        if (string.IsNullOrWhiteSpace(_sourceVideo))
        {
            // `SetError` throws after reporting, so an empty video path stops `Start` here.
            await SetError("Video file not found");
        }

        string[] ttmls = Array.Empty<string>();
        try
        {
            var frameRate = await _dibProperties.GetFramerate(_sourceVideo);
            if (!string.IsNullOrWhiteSpace(frameRate.Error))
            {
                // A frame rate error is reported and thrown here, so no script is generated.
                await SetError(frameRate.Error);
            }

            // `WhenAll` returns the saved paths in the order of `_sourceTtmls`.
            ttmls = await Task.WhenAll(_sourceTtmls.Select(t => WflTools.SaveTtml(t, frameRate.ToDouble())));
            // Script names are padded to four characters, so "608" becomes "608 " and "c708" stays
            // as is. The offset is negated and printed with the invariant culture, so 3600 gives
            // -3600 with a "." decimal point. The frame rate is written as a fraction such as
            // 30000.0 / 1001.0.
            var script = $@"
            var inputs = [{string.Join(",", ttmls.Select(WflTools.GetScriptPath))}];
            var video = new ContainerReader({WflTools.GetScriptPath(_sourceVideo)});
            var cfic = new SubtitleFanInConverter('cfic');
            cfic.OutputFormat = {WflTools.GetScriptPath(_type.PadRight(4))};
            {WflTools.MapChannels(_settings)}
            {WflTools.GetXdsSettings(_xdsSettings)}
            for (var index in inputs)
            {{
                var reader = new ContainerReader(inputs[index]);
                var ciem = new SubtitleConverter('ciem');
                {(_demoMode ? "ciem.SubtitleApplyWatermark = true;" : "")}
                ciem.OutputFormat = {WflTools.GetScriptPath(_type.PadRight(4))};
                ciem.CaptionOutputFrameRate = {frameRate.Numerator}.0 / {frameRate.Denominator}.0;
                ciem.CaptionOffsetTime = {(-1.0 * _offset).ToString("G", CultureInfo.InvariantCulture)};
                ciem.CaptionOutputDropFrame = {(_dropFrame ? "true" : "false")};
                reader.tracks.subtitle[0]->ciem->cfic;
            }}

            var writer = new ContainerWriter({WflTools.GetScriptPath(_target)}, {WflTools.GetScriptPath(_format.ToLowerInvariant().PadRight(4))});
            video.tracks.video[0]->writer;
            cfic->writer;
            for (var i in video.tracks.audio)
            {{
                video.tracks.audio[i]->writer;
            }}";
            _logger.LogDebug("embed script:\n{script}", script);
            await WflTools.RunScriptAsync(script, x => ShowProgress(0, 100, x), _cancellationToken, _delay, ttmls);
        }
        catch (OperationCanceledException)
        {
            // Cancellation is rethrown without being reported as a project error.
            throw;
        }
        catch (Exception e)
        {
            _logger.LogError(e, "TextMuxer");
            // Reports the message and throws, so `Start` still fails for its caller.
            await SetError(e.Message);
        }
    }

    private void ShowProgress(uint start, uint end, float current)
    {
        // Progress goes only to the operation, not to a project channel.
        _longRunningOperationsNotificator.ReportOperationProgress(Progress.MapProgress(start, end, current), _operationId);
    }

    private async Task SetError(string error)
    {
        await _longRunningOperationsNotificator.SetProjectException(error, _operationId);
        // Throws after reporting, so every caller of `SetError` stops there.
        throw new Exception(error);
    }
}

/*
 * Builds a conversion script that scales the first video track to the output size, renders the
 * TTML subtitles as bitmaps of the same size and overlays them on the video. It then encodes the
 * picture with H.264 at the given bitrate and copies each audio track unchanged into the target
 * container. The script runs through the workflow tools, with progress reported to the
 * long-running operation. Failures other than cancellation are logged, set as the operation's
 * exception and rethrown.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obratia.Stanza.Converters.Workflow;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.Converters;

/// <summary>
/// Renders a program's subtitles into the picture of a video: the TTML is drawn as bitmaps at the
/// output size, laid over the scaled video and encoded at the given bitrate.
/// </summary>
public class BurnInConverter
{
    private readonly ILogger<BurnInConverter> _logger;
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;
    private readonly CancellationToken _cancellationToken;
    private readonly Guid _operationId;
    private readonly string _ttml;
    private readonly string _sourceVideo;
    private readonly int _width;
    private readonly int _height;
    private readonly string _format;
    private readonly int _bitrate;
    private readonly double _offset;
    private readonly bool _demoMode;
    private readonly int _delay;
    private readonly string _target;

    public BurnInConverter(ILogger<BurnInConverter> logger, Guid operationId, string ttml, string video, int width, int height,
        string format, int bitrate, double offset, bool demoMode, ExportLocation exportSettings,
        ILongRunningOperationsNotificator longRunningOperationsNotificator, string fullFileNameWithoutExtension,
        CancellationToken cancellationToken)
    {
        _logger = logger;
        _operationId = operationId;
        _ttml = ttml;
        _sourceVideo = video;
        _width = width;
        _height = height;
        // An empty format falls back to "mp4"; the file extension is the lower-case format, so
        // "MP4" writes "name.mp4".
        _format = string.IsNullOrWhiteSpace(format) ? "mp4" : format.Trim();
        _bitrate = bitrate;
        _offset = offset;
        _demoMode = demoMode;
        _longRunningOperationsNotificator = longRunningOperationsNotificator;
        _cancellationToken = cancellationToken;
        // An update interval below 1 becomes 100, which is passed to the script run along with the
        // progress callback.
        _delay = exportSettings.UpdateInterval < 1 ? 100 : exportSettings.UpdateInterval;
        _target = fullFileNameWithoutExtension + "." + _format.ToLowerInvariant();
        _logger.LogInformation("Export file: {path}", _target);
    }

    public string FilePath => _target;

    public async Task Start()
    {
        string? source = null;
        try
        {
            if (string.IsNullOrWhiteSpace(_sourceVideo))
            {
                throw new Exception("Video file not found");
            }

            // The TTML is saved with a frame rate of 0, unlike the caption export, which passes
            // its output frame rate.
            source = await WflTools.SaveTtml(_ttml, 0);
            // The offset is negated, so an offset of 10 seconds sets CaptionOffsetTime to -10. The
            // container format is padded to the engine's four characters, "mp4" becoming "mp4 ".
            var script = $@"
            var video = new ContainerReader({WflTools.GetScriptPath(_sourceVideo)});
            var subtitles = new ContainerReader({WflTools.GetScriptPath(source)});

            var ciem = new SubtitleConverter('ciem');
            ciem.OutputFormat = 'ttml';
            ciem.CaptionOffsetTime = {(-1.0 * _offset).ToString("G", CultureInfo.InvariantCulture)};
            {(_demoMode ? "ciem.SubtitleApplyWatermark = true;" : "")}

            var ttbm = new SubtitleConverter('ttbm');
            ttbm.BitmapWidth = {_width};
            ttbm.BitmapHeight = {_height};

            var resize = new VideoConverter('rsze');
            resize.Width = {_width};
            resize.Height = {_height};

            var overlay = new VideoConverter('ovly');

            var vc = new VideoCompressor('h264');
            vc.BitRate = {_bitrate};

            var writer = new ContainerWriter({WflTools.GetScriptPath(_target)}, {WflTools.GetScriptPath(_format.ToLowerInvariant().PadRight(4))});

            video.tracks.video[0]->resize->overlay;
            subtitles.tracks.subtitle[0]->ciem->ttbm->overlay;
            overlay->vc->writer;
            for (var i in video.tracks.audio)
            {{
                video.tracks.audio[i]->writer;
            }}";
            // Script progress is mapped onto the 0 to 100 range of the operation.
            await WflTools.RunScriptAsync(script, x => _longRunningOperationsNotificator.ReportOperationProgress(Progress.MapProgress(0, 100, x), _operationId),
                _cancellationToken, _delay, source);
        }
        catch (OperationCanceledException)
        {
            // Cancellation passes through without setting an exception on the operation.
            throw;
        }
        catch (Exception e)
        {
            _logger.LogError("Error {error}", e.Message);
            await _longRunningOperationsNotificator.SetProjectException(e.Message, _operationId);
            // Only the message of the original exception is carried in the rethrown one.
            throw new Exception(e.Message);
        }
    }
}

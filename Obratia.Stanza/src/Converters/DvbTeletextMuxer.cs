/*
 * Turns a set of TTML caption documents into DVB teletext inside an MPEG transport stream built
 * from a source video. Start sets the target .ts path. CreateStls then converts each TTML into a
 * temporary STL file at the video's frame rate, and MuxStls combines those STLs with the video's
 * first video track and every audio track, giving each STL its own teletext page. Progress runs
 * from 0 to 40 during STL creation and from 40 to 100 during muxing. Errors are reported to the
 * notificator through SetError, which then throws.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using Microsoft.Extensions.Logging;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.Converters;

using System.IO;
using System.Threading.Tasks;
using Obratia.Stanza.Converters.Workflow;

public class DvbTeletextMuxer
{
    private readonly ILogger<DvbTeletextMuxer> _logger;
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;
    private readonly int _delay;
    private readonly CancellationToken _cancellationToken;
    private readonly Guid _operationId;
    private readonly string[] _sourceTtmls;
    /// <summary>
    /// CreateStls fills this array and MuxStls reads it, so CreateStls must run first. Its order
    /// follows _sourceTtmls.
    /// </summary>
    private string[] _stls;
    private readonly string _sourceVideo;
    private readonly double _offset;
    private readonly bool _dropFrame;
    private readonly string _settings;
    /// <summary>
    /// This is set only in Start, so FilePath is null until Start has been called.
    /// </summary>
    private string _target;
    private readonly DibProperties _dibProperties;
    private readonly string _fullFileNameWithoutExtension;
    private readonly bool _demoMode;


    public DvbTeletextMuxer(ILogger<DvbTeletextMuxer> logger, DibProperties dibProperties, Guid operationId, string[] ttmls, string video, double offset, bool dropFrame, string settings, bool demoMode, ExportLocation exportSettings, ILongRunningOperationsNotificator longRunningOperationsNotificator, string fullFileNameWithoutExtension, CancellationToken cancellationToken)
    {
        _cancellationToken = cancellationToken;
        _logger = logger;
        _operationId = operationId;
        _longRunningOperationsNotificator = longRunningOperationsNotificator;
        _dibProperties = dibProperties;
        _fullFileNameWithoutExtension = fullFileNameWithoutExtension;
        _sourceVideo = video;
        _offset = offset;
        _dropFrame = dropFrame;
        _settings = settings;
        _sourceTtmls = ttmls;
        _logger.LogInformation("Export settings: {settings}", settings);
        // The update interval passed to every script run. Values below 1 fall back to 100.
        _delay = exportSettings.UpdateInterval;
        if (_delay < 1)
        {
            _delay = 100;
        }

        _demoMode = demoMode;
    }

    public string FilePath => _target;

    public async Task Start()
    {
        _target = _fullFileNameWithoutExtension + ".ts";
        _logger.LogInformation("Export file: {target}", _target);

        // SetError throws, so a blank video path ends Start with an exception after the operation
        // has been notified. The return is never reached.
        if (string.IsNullOrWhiteSpace(_sourceVideo))
        {
            await SetError("Video file not found");
            return;
        }

        try
        {
            await CreateStls();
            await MuxStls();
        }
        catch (OperationCanceledException)
        {
            throw; //so the LongRunningOperationsNotificator knows what happened (this will be caught in LongRunningOperationsNotificator)
        }
        catch (Exception e)
        {
            _logger.LogError(e, "DvbTeletextMuxer");
            // Any other failure is logged and then reported through SetError, which throws a plain
            // Exception carrying the same message.
            await SetError(e.Message);
        }
    }

    private async Task CreateStls()
    {
        var frameRate = await GetFramerate();
        // All TTMLs are saved concurrently at the video's frame rate. Task.WhenAll keeps the
        // results in the same order as _sourceTtmls.
        var ttmls = await Task.WhenAll(_sourceTtmls.Select(t => WflTools.SaveTtml(t, frameRate.ToDouble())));
        _stls = new string[ttmls.Length];
        for (var i = 0; i < ttmls.Length; i++)
        {
            // Each STL gets a fresh temporary name with its extension changed to .stl.
            _stls[i] = Path.ChangeExtension(Path.GetTempFileName(), ".stl");
            // The caption offset is negated and formatted with the invariant culture, so the
            // script always gets a '.' decimal point. For example, an offset of 10 becomes -10.
            var script = $@"
                var reader = new ContainerReader({WflTools.GetScriptPath(ttmls[i])});
                var writer = new ContainerWriter({WflTools.GetScriptPath(_stls[i])}, 'sdoc');

                var ciem = new SubtitleConverter('ciem');
                ciem.OutputFormat = 'stl ';
                {(_demoMode ? "ciem.SubtitleApplyWatermark = true;" : "")}
                ciem.CaptionOffsetTime = {(-1.0 * _offset).ToString("G", CultureInfo.InvariantCulture)};
                ciem.SubtitleTeletextHeight = true;
                ciem.SubtitleTeletextDisplayStandard = 1;
                ciem.CaptionOutputFrameRate = {ScriptFramerate(frameRate)};

                reader.tracks.subtitle[0]->ciem->writer;";
            _logger.LogDebug("stl script:\n{script}", script);
            // The scripts run one after another. Each run passes its saved TTML path as the extra
            // file argument.
            await WflTools.RunScriptAsync(script, x => ShowProgress(0, 40, x), _cancellationToken, _delay, ttmls[i]);
        }
    }

    private async Task MuxStls()
    {
        // Every STL gets its own reader and 'dvbt' converter, and its teletext page is derived
        // from 801 and its index in subs. The video's first video track and every audio track go
        // to the same m2ts writer.
        var script = $@"
            var subs = [ {string.Join(',', _stls.Select(WflTools.GetScriptPath))} ];
            var video = new ContainerReader ({WflTools.GetScriptPath(_sourceVideo)});
            var writer = new ContainerWriter ({WflTools.GetScriptPath(_target)}, 'm2ts');

            for (var i in subs) {{
                var reader = new ContainerReader(subs[i]);
                var ciem = new SubtitleConverter('ciem');
                ciem.OutputFormat = 'dvbt';
                ciem.SubtitleTeletextPage = 801 + i;
                reader.tracks.subtitle[0]->ciem->writer;
            }}

            video.tracks.video[0]->writer;

            for (var i in video.tracks.audio)
            {{
                video.tracks.audio[i]->writer;
            }}";
        _logger.LogDebug("ts script:\n{script}", script);
        await WflTools.RunScriptAsync(script, x => ShowProgress(40, 100, x), _cancellationToken, _delay, _stls);
    }

    private void ShowProgress(uint start, uint end, float current)
    {
        _longRunningOperationsNotificator.ReportOperationProgress(Progress.MapProgress(start, end, current), _operationId);
    }

    /// <summary>
    /// Notifies the operation of the error and then always throws, so callers never continue past
    /// it.
    /// </summary>
    private async Task SetError(string error)
    {
        await _longRunningOperationsNotificator.SetProjectException(error, _operationId);
        throw new Exception(error);
    }


    /// <summary>
    /// Returns only when the frame rate carries no error; otherwise SetError throws.
    /// </summary>
    private async Task<FrameRate> GetFramerate()
    {
        var frameRate = await _dibProperties.GetFramerate(_sourceVideo);
        if (!string.IsNullOrWhiteSpace(frameRate.Error))
        {
            await SetError(frameRate.Error);
        }

        return frameRate;
    }

    /// <summary>
    /// Writes the rate as a floating-point division for the script. For example, 30000/1001 becomes
    /// '30000.0 / 1001.0'.
    /// </summary>
    private static string ScriptFramerate(FrameRate frameRate) => $"{frameRate.Numerator}.0 / {frameRate.Denominator}.0";

}

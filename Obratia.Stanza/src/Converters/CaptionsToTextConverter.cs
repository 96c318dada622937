/*
 * Extracts closed captions from the first video track of a video and returns them as TTML text.
 * The constructor normalizes the caption channel. Convert then builds a script that chains a
 * container reader, a 'ccsc' media filter and a 'ciem' subtitle converter into a TTML writer. It
 * runs the script through WflTools, sends the script's progress to the notificator, and reads the
 * temporary TTML file back into a TtmlWrapper.
 */
using System.Threading;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.Converters;

using System;
using System.IO;
using System.Threading.Tasks;
using Obratia.Stanza.Converters.Workflow;

public class CaptionsToTextConverter
{   
    private readonly CancellationToken _cancellationToken;
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;
    private readonly Guid _projectId;
    private readonly Guid _operationId;
    private readonly string _videoFile;
    private readonly bool _isTempFile;
    private readonly int _channel;
    private readonly bool _demoMode;
    private readonly bool _skipVideoData;

    /// <summary>
    /// Picks the ccsc output format from the channel after the constructor has normalized it: -1,
    /// or any value from 256 to 2303, gives 'ttxt', and every other value gives 'c708'. For
    /// example, a constructor argument of 801 becomes 2049 and yields 'ttxt', while 5 stays 5 and
    /// yields 'c708'.
    /// </summary>
    private string OutputFormat() => _channel == -1 || _channel >= 256 && _channel <= 2303 ? "ttxt" : "c708";

    public CaptionsToTextConverter(string videoFile, bool isTempFile, int channel, bool skipVideoData, bool demoMode, ILongRunningOperationsNotificator longRunningOperationsNotificator, Guid projectId, Guid operationId, CancellationToken cancellationToken)
    {
        _cancellationToken = cancellationToken;
        _videoFile = videoFile;
        _isTempFile = isTempFile;
        _channel = channel;
        _skipVideoData = skipVideoData;
        // Values from 100 to 899 are reread as hexadecimal digits, so 801 becomes 0x801 = 2049 and
        // 150 becomes 0x150 = 336. This runs before OutputFormat and the script read _channel, so
        // both of them see the converted value.
        if (_channel >= 100 && channel <= 899)
        {
            // the screen/position prefix was passed in already in decimal.
            _channel = System.Convert.ToInt32($"0x{_channel}", 16);
        }

        _demoMode = demoMode;
        _longRunningOperationsNotificator = longRunningOperationsNotificator;
        _projectId = projectId;
        _operationId = operationId;
    }

    public async Task<TtmlWrapper> Convert()
    {
        // The TTML output goes to a temporary name whose extension is changed to ttml. The file is
        // read back and handed to deletion once the script finishes.
        var ttmlPath = Path.ChangeExtension(WflTools.GetTempName(), "ttml");
        // These are lower-case strings because they are inserted into the script text as they are.
        // Audio reading is always off in the script.
        var readVideo = _skipVideoData ? "false" : "true";
        
        var script = $@"
            var reader = new ContainerReader({WflTools.GetScriptPath(_videoFile)}, '', {{ 'ReadVideoData': {readVideo}, 'ReadAudioData': false }} );

            var ccsc = new MediaFilter('ccsc');
            ccsc.OutputFormat = '{OutputFormat()}';

            var ciem = new SubtitleConverter('ciem');
            ciem.SubtitleCaptionChannel = {_channel};
            ciem.OutputFormat = 'ttml';
            ciem.TtmlTimeExpressionMode = 2;
            ciem.SubtitleTtmlProfile = 5;
            ciem.NormalizeRegions = true;
            ciem.CaptionReformatRollUpToPopOn = -1;
            ciem.CaptionOutputFrameRate = 29.97;
            ciem.CaptionOutputDropFrame = true;
            ciem.StartingTimecodeMode = 0;
            ciem.StartFrame = 0;
            ciem.SubtitleApplyWatermark = {(_demoMode ? "true" : "false")};

            var writer = new ContainerWriter ({WflTools.GetScriptPath(ttmlPath)}, 'ttml');

            reader.tracks.video[0]->ccsc->ciem->writer;";

        // Reports progress over 0 to 100 with an update interval of 100. The video file goes into
        // the file list only when it was flagged as temporary.
        await WflTools.RunScriptAsync(script, x => ShowProgress(0, 100, x), _cancellationToken, 100, _isTempFile ? [_videoFile] : []);
        var ttml = await File.ReadAllTextAsync(ttmlPath);
        // The deletion task is discarded rather than awaited, so the wrapper is returned without
        // waiting for the cleanup.
        _ = WflTools.DeleteTempFilesAsync(ttmlPath);
        return new TtmlWrapper(ttml);
    }


    private void ShowProgress(uint start, uint end, float current)
    {
        var progress = Progress.MapProgress(start, end, current);
        // Progress is sent twice: once tagged 'extracting_captions' for the project's
        // 'file-updates-' group, and once for the operation alone.
        _longRunningOperationsNotificator.ReportOperationProgress("extracting_captions", progress, _operationId, $"file-updates-{_projectId}");
        _longRunningOperationsNotificator.ReportOperationProgress(progress, _operationId);
    }
}

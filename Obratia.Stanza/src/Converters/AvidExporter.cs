/*
 * Exports TTML caption documents as a zipped Avid package. Start runs two workflow scripts in
 * order: the first merges all source TTMLs into a single MCC file at a temp path, applying frame
 * rate, drop frame, a negated offset, channel mapping, XDS settings and an optional watermark. The
 * second reads that MCC and writes Avid output into a temp folder, which is then zipped next to
 * the requested file name. Progress is reported in the 0–40 window for the first script and 30–90
 * for the second. The temp folder is removed on every path, and failures other than cancellation
 * are reported to the notificator and rethrown.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Obratia.Stanza.Converters.Workflow;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.Converters;


public class AvidExporter
{
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;
    private readonly CancellationToken _cancellationToken;
    private readonly Guid _operationId;
    private readonly int _delay;
    private readonly string[] _sourceTtmls;
    private readonly string _mccPath;
    private readonly string _outPath;
    private readonly double _framerate;
    private readonly bool _dropFrame;
    private readonly double _offset;
    private readonly string _zipPath;
    private readonly string _baseName;
    private readonly string _xdsSettings;
    private readonly string _channelSettings;
    private readonly bool _demoMode;

    public AvidExporter(Guid operationId, string[] ttmls, string fullFileNameWithoutExtension, ExportLocation exportLocation, double framerate,
        bool dropFrame, double offset, bool demoMode, string xdsSettings, string channelSettings, ILongRunningOperationsNotificator longRunningOperationsNotificator, CancellationToken cancellationToken)
    {
        _cancellationToken = cancellationToken;
        _operationId = operationId;
        _longRunningOperationsNotificator = longRunningOperationsNotificator;
        _framerate = framerate;
        _dropFrame = dropFrame;
        _offset = offset;
        _delay = exportLocation.UpdateInterval;
        // Update intervals below 1 fall back to 100.
        if (_delay < 1)
        {
            _delay = 100;
        }

        _demoMode = demoMode;
        _xdsSettings = xdsSettings;
        _channelSettings = channelSettings;
        _sourceTtmls = ttmls;
        _mccPath = Path.ChangeExtension(WflTools.GetTempName(), ".mcc");
        _baseName = Path.GetFileName(fullFileNameWithoutExtension);
        var zipName = Path.ChangeExtension(_baseName, "zip");
        // The zip sits beside the requested name; for example "/exports/show" becomes
        // "/exports/show.zip".
        _zipPath = Path.Combine(Path.GetDirectoryName(fullFileNameWithoutExtension), zipName);

        var wflName = WflTools.GetTempName();
        var dir = Path.GetDirectoryName(wflName) ?? Path.GetTempPath();
        var folder = Path.GetFileNameWithoutExtension(wflName);
        _outPath = $"{Path.Combine(dir, folder)}{Path.DirectorySeparatorChar}";
        // The folder is cleared up front because Zip packs everything found in it.
        if(Directory.Exists(_outPath)) Directory.Delete(_outPath, true);
    }

    public string? FilePath => _zipPath;

    public async Task Start()
    {
        try
        {

            // The order matters: CreateAAF reads the MCC that CreateMcc writes, and Zip packs the
            // folder that CreateAAF fills.
            await CreateMcc();
            await CreateAAF();
            Zip();
        }
        catch (OperationCanceledException)
        {
            throw; // Re-throw while preserving the stack trace
        }
        catch (Exception e)
        {
            // SetError reports the message and then throws a new Exception carrying only that
            // message; End still runs afterwards.
            await SetError(e.Message);
        }
        finally
        {
            End();
        }
    }

    private async Task CreateMcc()
    {
        // Each TTML is saved to a file at the export frame rate, and those file paths become the
        // script's inputs array.
        var ttmls = await Task.WhenAll(_sourceTtmls.Select(t => WflTools.SaveTtml(t, _framerate)));
        // Each input runs through its own 'ciem' converter into the shared fan-in 'cfic', then
        // through 'sccc' to the MCC writer. The offset is formatted with en-US so the script
        // always sees a '.' decimal point.
        var script = $@"
            var inputs = [{string.Join(",", ttmls.Select(a => WflTools.GetScriptPath(a)))}];
            var outputFrameRate = {GetFramerate()};
            var cfic = new SubtitleFanInConverter ('cfic');
            cfic.OutputFormat = 'c708';
            {WflTools.MapChannels(_channelSettings)}
            {WflTools.GetXdsSettings(_xdsSettings)}
            for (var index in inputs)
            {{
                var reader = new ContainerReader (inputs[index]);
                var ciem = new SubtitleConverter ('ciem');
                {(_demoMode ? "ciem.SubtitleApplyWatermark = true;" : "")}
                ciem.OutputFormat = 'c708';
                ciem.CaptionOutputFrameRate = outputFrameRate;
                ciem.CaptionOffsetTime = {(-1 * _offset).ToString("G", CultureInfo.CreateSpecificCulture("en-US"))};
                ciem.CaptionOutputDropFrame = {(_dropFrame ? "true" : "false")};
                ciem.StartingTimecodeMode = 0;
                ciem.StartFrame = 0;
                reader.tracks.subtitle[0]->ciem->cfic;
            }}

            var sccc = new MediaFilter ('sccc');
            sccc.OutputFormat = 'c708';

            var writer = new ContainerWriter ({WflTools.GetScriptPath(_mccPath)}, 'mcc ', {{ ""DropFrame"": ""{(_dropFrame ? "true" : "false")}""}});

            cfic->sccc->writer;";
        await WflTools.RunScriptAsync(script, x => ShowProgress(0, 40, x), _cancellationToken, _delay, _sourceTtmls);
    }

    /// <summary>
    /// Matches the rate within 0.01 and returns it as a ratio string, for example 23.976 gives
    /// "24000.0 / 1001.0". Unmatched rates fall back to "30000.0 / 1000.0".
    /// </summary>
    private string GetFramerate()
    {
        var frame1 = 30000;
        var frame2 = 1000;
        if (Math.Abs(_framerate - 23.976) < 0.01)
        {
            frame1 = 24000;
            frame2 = 1001;
        }
        else if (Math.Abs(_framerate - 24.0) < 0.01)
        {
            frame1 = 24000;
        }
        else if (Math.Abs(_framerate - 25.0) < 0.01)
        {
            frame1 = 25000;
        }
        else if (Math.Abs(_framerate - 29.97) < 0.01)
        {
            frame2 = 1001;
        }
        else if (Math.Abs(_framerate - 30.0) < 0.01)
        {
            // At 30, the drop-frame flag picks the 1001 or 1000 denominator. At 29.97 and 59.94
            // the denominator is always 1001.
            frame2 = (_dropFrame ? 1001 : 1000);
        }
        else if (Math.Abs(_framerate - 50.0) < 0.01)
        {
            frame1 = 50000;
        }
        else if (Math.Abs(_framerate - 59.94) < 0.01)
        {
            frame1 = 60000;
            frame2 = 1001;
        }
        else if (Math.Abs(_framerate - 60.0) < 0.01)
        {
            frame1 = 60000;
        }
        return $"{frame1}.0 / {frame2}.0";
    }

    private async Task CreateAAF()
    {
        var script = $@"
            var reader = new ContainerReader ({WflTools.GetScriptPath(_mccPath)});
            var writer = new ContainerWriter ({WflTools.GetScriptPath(_outPath + _baseName + Path.DirectorySeparatorChar)}, 'avid');
            writer.AncillaryDataType = 'anc ';
            writer.VideoTrackOutputDisable = true;
            var sccc = new MediaFilter ('sccc');
            sccc.OutputFormat = 'c708';
            reader.tracks.subtitle[0]->sccc->writer;";
        // The MCC path is passed as the input list for this run, as the source TTMLs were for the
        // first.
        await WflTools.RunScriptAsync(script, x => ShowProgress(30, 90, x), _cancellationToken, _delay, new string[]{_mccPath});
    }

    private void Zip()
    {
        // ZipFile.CreateFromDirectory throws if a file already exists at _zipPath.
        ZipFile.CreateFromDirectory(_outPath, _zipPath);
    }

    /// <summary>
    /// Converts a step's raw progress into its window of the overall operation using
    /// Progress.MapProgress.
    /// </summary>
    private void ShowProgress(uint start, uint end, float current)
    {
        _longRunningOperationsNotificator.ReportOperationProgress(Progress.MapProgress(start, end, current), _operationId);
    }

    /// <summary>
    /// Cleanup errors are only printed, so they cannot replace the outcome of Start.
    /// </summary>
    private void End()
    {
        try
        {
            if (Directory.Exists(_outPath))
                Directory.Delete(_outPath, true);
        }
        catch (Exception e)
        {
            Console.WriteLine(e.Message);
        }
    }

    private async Task SetError(string error)
    {
        await _longRunningOperationsNotificator.SetProjectException(error, _operationId);
        throw new Exception(error);
    }
}

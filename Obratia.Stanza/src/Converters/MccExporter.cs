/*
 * Builds an .mcc caption file from one or more TTML sources by saving each source, generating a
 * workflow script and running it through WflTools. In Start, CreateMcc saves the sources and
 * embeds the frame rate from GetFramerate and the negated offset in the script. Script progress
 * goes to the notificator under the operation id. Cancellation passes straight out of Start, while
 * any other failure is reported to the notificator and then thrown again as a new exception.
 */
using System.Globalization;
using Obratia.Stanza.Converters.Workflow;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.Converters;

public class MccExporter
{
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;
    private readonly CancellationToken _cancellationToken;
    private readonly Guid _operationId;
    private readonly int _delay;
    private readonly string[] _sourceTtmls;
    private readonly string _mccPath;
    private readonly double _framerate;
    private readonly bool _dropFrame;
    private readonly double _offset;
    private readonly string _xdsSettings;
    private readonly string _channelSettings;
    private readonly bool _demoMode;

    public MccExporter(
        Guid operationId,
        string[] ttmls,
        string fullFileNameWithoutExtension,
        ExportLocation exportLocation,
        double framerate,
        bool dropFrame,
        double offset,
        bool demoMode,
        string xdsSettings,
        string channelSettings,
        ILongRunningOperationsNotificator longRunningOperationsNotificator,
        CancellationToken cancellationToken)
    {
        _cancellationToken = cancellationToken;
        _operationId = operationId;
        _longRunningOperationsNotificator = longRunningOperationsNotificator;
        _framerate = framerate;
        _dropFrame = dropFrame;
        _offset = offset;
        // An update interval below 1, including zero or a negative value, is replaced by 100
        // before it is handed to RunScriptAsync.
        _delay = exportLocation.UpdateInterval;
        if (_delay < 1) {
            _delay = 100;
        }

        _demoMode = demoMode;
        _xdsSettings = xdsSettings;
        _channelSettings = channelSettings;
        _sourceTtmls = ttmls;
        // Path.ChangeExtension replaces whatever follows the last dot of the name, so "show" gives
        // "show.mcc" and "show.v2" also gives "show.mcc".
        _mccPath = Path.ChangeExtension(fullFileNameWithoutExtension, ".mcc");
    }

    public string FilePath => _mccPath;

    public async Task Start()
    {
        try
        {
            await CreateMcc();
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (Exception e)
        {
            await SetError(e.Message);
        }
        finally
        {
            End();
        }
    }

    private async Task CreateMcc()
    {
        // All sources are saved concurrently, and Task.WhenAll keeps the results in the order of
        // _sourceTtmls, so the script inputs follow the source order.
        var mccSources = await Task.WhenAll(_sourceTtmls.Select(t => WflTools.SaveTtml(t, _framerate)));
        // Each input gets its own converter, which applies the rate, offset, drop frame and
        // optional watermark, and all of them feed the single fan-in converter that leads to the
        // writer. Doubled braces become literal script braces. The offset is negated and formatted
        // with en-US culture so the separator is a dot on any machine culture, so an offset of 1.5
        // is written as -1.5.
        var script = @$"
            var inputs = [{string.Join(",", mccSources.Select(a => WflTools.GetScriptPath(a)))}];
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
                ciem.CaptionOffsetTime = {(-1.0 * _offset).ToString("G", CultureInfo.CreateSpecificCulture("en-US"))};
                ciem.CaptionOutputDropFrame = {(_dropFrame ? "true" : "false")};
                ciem.StartingTimecodeMode = 0;
                ciem.StartFrame = 0;
                reader.tracks.subtitle[0]->ciem->cfic;
            }}

            var sccc = new MediaFilter ('sccc');
            sccc.OutputFormat = 'c708';

            var writer = new ContainerWriter ({WflTools.GetScriptPath(_mccPath)}, 'mcc ', {{ ""DropFrame"": ""{(_dropFrame ? "true" : "false")}""}});

            cfic->sccc->writer;";

            // Script progress is reported with the bounds 0 and 40 passed to Progress.MapProgress.
            await WflTools.RunScriptAsync(script, (x) => ShowProgress(0, 40, x), _cancellationToken, _delay, _sourceTtmls);
    }

    /// <summary>
    /// Maps the frame rate, matched within 0.01, to a script fraction. For example, 23.976 gives
    /// "24000.0 / 1001.0" and 30 with drop frame gives "30000.0 / 1001.0", while any unmatched rate
    /// keeps the "30000.0 / 1000.0" default.
    /// </summary>
    private string GetFramerate()
    {
        var micros = 30000;
        var denominator = 1000;
        const double delta = 0.01;

        if (Math.Abs(_framerate - 23.976) < delta) {
            micros = 24000;
            denominator = 1001;
        }
        else if (Math.Abs(_framerate - 24) < delta) {
            micros = 24000;
        }
        else if (Math.Abs(_framerate - 25) < delta) {
            micros = 25000;
        }
        else if (Math.Abs(_framerate - 29.97) < delta) {
            denominator = 1001;
        }
        else if (Math.Abs(_framerate - 30) < delta) {
            denominator = _dropFrame ? 1001 : 1000;
        }
        else if (Math.Abs(_framerate - 50) < delta) {
            micros = 50000;
        }
        else if (Math.Abs(_framerate - 59.94) < delta) {
            micros = 60000;
            // 59.94 is written as 60000/1001 whether or not drop frame is used.
            denominator = 1001;
        }
        else if (Math.Abs(_framerate - 60) < delta) {
            micros = 60000;
        }

        return micros + ".0 / " + denominator + ".0";
    }

    void ShowProgress(uint start, uint end, float current)
    {
        _longRunningOperationsNotificator.ReportOperationProgress(Progress.MapProgress(start, end, current), _operationId);
    }

    private void End()
    {
    }
    /// <summary>
    /// Reports the message to the notificator, then throws a new Exception carrying only the
    /// message, so the caller of Start still sees the failure.
    /// </summary>
    private async Task SetError(string error)
    {
        await _longRunningOperationsNotificator.SetProjectException(error, _operationId);
        throw new Exception(error);
    }
}

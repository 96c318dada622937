/*
 * Exports one TTML as a transparent .mov overlay by handing the work to OverlayCreator. The
 * constructor already starts saving the TTML. Start awaits that task, derives frame duration and
 * time scale from the frame rate, and runs both overlay steps over the full 0 to 100 progress
 * range. Cancellation leaves Start unchanged, while other failures, including one from the early
 * save, are logged, reported to the notificator and thrown again.
 */
using Microsoft.Extensions.Logging;

using Obratia.Stanza.Converters.Workflow;
using Obratia.Stanza.Settings;
using Obratia.Stanza.LongRunningOperations;

namespace Obratia.Stanza.Converters;

public class OverlayExporter
{
    private readonly ILogger<OverlayExporter> _logger;
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;
    private readonly CancellationToken _cancellationToken;
    private readonly Guid _operationId;
    private readonly int _delay;
    private readonly double _framerate;
    private readonly string _overlayPath;
    private readonly string _sourceTtml;
    private readonly int _width;
    private readonly int _height;
    private readonly double _offset;
    private readonly bool _demoMode;
    private readonly Task<string> _saveTtmlTask;

    public OverlayExporter(
        ILogger<OverlayExporter> logger,
        Guid operationId,
        string ttml,
        double framerate,
        int width,
        int height,
        double offset,
        bool demoMode,
        ExportLocation exportSettings,
        ILongRunningOperationsNotificator longRunningOperationsNotificator,
        string fullFileNameWithoutExtension,
        CancellationToken cancellationToken)
    {
        _logger = logger;
        _cancellationToken = cancellationToken;
        _operationId = operationId;
        _longRunningOperationsNotificator = longRunningOperationsNotificator;
        _framerate = framerate;
        _width = width;
        _height = height;
        _offset = offset;
        _delay = exportSettings.UpdateInterval;
        if (_delay < 1) {
            _delay = 100;
        }

        _demoMode = demoMode;
        // Plain concatenation keeps any dots in the name, so "show.v2" gives "show.v2.mov".
        _overlayPath = fullFileNameWithoutExtension + ".mov";
        // The save starts here but is only awaited in Start, so it runs before the exporter is
        // started, and any exception it raises surfaces at that await.
        _saveTtmlTask = WflTools.SaveTtml(ttml, _framerate);
        // A temporary path receives the offset-adjusted TTML that the overlay is rendered from.
        _sourceTtml = Path.ChangeExtension(WflTools.GetTempName(), ".ttml");
        _logger.LogInformation("Export file: {path}", _overlayPath);
    }

    public string FilePath => _overlayPath;

    public async Task Start()
    {
        try {
            // FractionalRate returns the frame duration and time scale that set the overlay's
            // fixed frame timing.
            var (duration, scale) = FramerateConverter.FractionalRate(_framerate);
            var path = await _saveTtmlTask;
            var overlayCreator = new OverlayCreator();
            await overlayCreator.CreateOverlay(path, _sourceTtml, _overlayPath, duration, scale, _width, _height, _offset, ShowProgress, 0, 100, _delay, _cancellationToken, _demoMode);
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (Exception e)
        {
            await SetError(e.Message);
        }
    }

    void ShowProgress(uint start, uint end, float current)
    {
        _longRunningOperationsNotificator.ReportOperationProgress(Progress.MapProgress(start, end, current), _operationId);
    }

    private async Task SetError(string error)
    {
        _logger.LogError("Error {error}", error);
        await _longRunningOperationsNotificator.SetProjectException(error, _operationId);
        throw new Exception(error);
    }
}

/*
 * Runs a subtitle overlay export as a long-running operation. The constructor stores the TTML,
 * frame rate, frame size, offset and demo flag, along with a logger and the operation notificator.
 * Start passes them, the operation Id and the cancellation token to an OverlayExporter, awaits it,
 * and returns the exporter's file path. The download name always uses the mov extension, whatever
 * the exporter wrote.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obratia.Stanza.Converters;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.LongRunningOperations.Operations;

public class ExportSubtitleOverlay : Operation
{
    /// <summary>
    /// Kept only to hand to the OverlayExporter built in Start.
    /// </summary>
    private readonly ILogger<OverlayExporter> _overlayLogger;
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;

    public ExportSubtitleOverlay(Guid? operationId,
        ILogger<OverlayExporter> overlayLogger,
        Guid projectId,
        string projectName,
        string programName,
        string ttml,
        double framerate,
        int width,
        int height,
        double offset,
        bool demoMode,
        ExportLocation exportLocation,
        string workflowSettings,
        ILongRunningOperationsNotificator longRunningOperationsNotificator,
        string callerId,
        string resolvedFileName,
        bool batch = false) :
        base(projectId, callerId, resolvedFileName, batch, operationId)
    {
        this._overlayLogger = overlayLogger;
        this.Ttml = ttml;
        this.ProgramsNames = new[] { programName };
        this.ProjectName = projectName;
        this.Framerate = framerate;
        this.Width = width;
        this.Height = height;
        this.Offset = offset;
        this.DemoMode = demoMode;
        this.ExportLocation = exportLocation;
        this._longRunningOperationsNotificator = longRunningOperationsNotificator;
        this.WorkflowSettings = workflowSettings;
    }

    public override OperationType Type => OperationType.ExportSubtitleOverlay;

    public override bool IsExportOperation => true;

    public string Ttml { get; init; }

    public string ProjectName { get; init; }

    public double Framerate { get; init; }

    public int Width { get; init; }

    public int Height { get; init; }

    public double Offset { get; init; }

    public bool DemoMode { get; init; }

    public override async Task<OperationResult> Start()
    {
        // Arguments are positional, so their order must match the OverlayExporter constructor;
        // Width and Height are both int, so swapping them would still compile.
        var converter = new OverlayExporter
        (_overlayLogger,
            this.Id,
            this.Ttml,
            this.Framerate,
            this.Width,
            this.Height,
            this.Offset,
            this.DemoMode,
            this.ExportLocation,
            this._longRunningOperationsNotificator,
            this.FileNameFullWithoutExtension,
            this.CancellationToken);
        await converter.Start();
        var format = "mov";
        // With FileNameFullWithoutExtension "/out/ep1" and a 1920x1080 frame, this yields the name
        // "ep1.mov" and the detail "Dimension: 1920x1080".
        return new ExportOperationResult(converter.FilePath, Path.GetFileName(this.FileNameFullWithoutExtension) + "." + format.Trim(), new[] { $"Dimension: {this.Width}x{this.Height}" });
    }
}

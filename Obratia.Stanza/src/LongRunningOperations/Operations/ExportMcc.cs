/*
 * Exports one or more programs together as a single MCC file. Start calls the overridable Export,
 * which runs an MCC exporter on the stored TTMLs, timing, XDS and channel settings and returns the
 * written path. Start then wraps that path in an export result with frame rate and program summary
 * lines. A subclass can replace only Export and keep the same result and details.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Obratia.Stanza.Converters;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.LongRunningOperations.Operations;

/// <summary>
/// Exports the selected programs together as one MCC caption file, each program on the caption
/// channel its channel settings give.
/// </summary>
public class ExportMcc : Operation
{
    /// <summary>
    /// Protected so that an override of Export can report progress through the same notificator.
    /// </summary>
    protected readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;

    public ExportMcc(Guid? operationId,
        Guid projectId,
        string projectName,
        string[] programNames,
        string[] ttmls,
        double framerate,
        bool dropFrame,
        double offset,
        bool demoMode,
        string resolvedFileName,
        ExportLocation exportLocation,
        string xdsSettings,
        string channelSettings,
        string workflowSettings,
        ILongRunningOperationsNotificator longRunningOperationsNotificator,
        string callerId,
        bool batch = false) :
        base(projectId, callerId, resolvedFileName, batch, operationId)
    {
        this.ProjectName = projectName;
        this.ProgramsNames = programNames;
        this.Ttmls = ttmls;
        this.Framerate = framerate;
        this.DropFrame = dropFrame;
        this.Offset = offset;
        this.DemoMode = demoMode;
        this.ExportLocation = exportLocation;
        this.XdsSettings = xdsSettings;
        this.ChannelSettings = channelSettings;
        this.WorkflowSettings = workflowSettings;
        this._longRunningOperationsNotificator = longRunningOperationsNotificator;
    }

    public string ProjectName { get; init; }

    public string[] Ttmls { get; init; }

    public double Framerate { get; init; }

    public bool DropFrame { get; init; }

    public double Offset { get; init; }

    public bool DemoMode { get; init; }

    public string XdsSettings { get; init; }

    public string ChannelSettings { get; init; }

    public override OperationType Type => OperationType.ExportMcc;

    public override bool IsExportOperation => true;

    /// <summary>
    /// Start depends only on Export returning a file path; the download name is that path's file
    /// name.
    /// </summary>
    public override async Task<OperationResult> Start()
    {
        var filePath = await this.Export();

        // Frame rate 25 without drop-frame and programs "A" and "B" give "Frame rate: 25" and
        // "Programs: A, B", with the frame rate in the current culture.
        return new ExportOperationResult(filePath, Path.GetFileName(filePath),
            new[] { $"Frame rate: {this.Framerate}{(this.DropFrame ? " DF" : "")}", $"Programs: {string.Join(", ", this.ProgramsNames)}" });
    }

    /// <summary>
    /// Runs the exporter and gives the path of the file it wrote.
    /// </summary>
    protected virtual async Task<string> Export()
    {
        // The exporter writes under FileNameFullWithoutExtension and its FilePath is read only
        // after Start completes.
        var exporter = new MccExporter(this.Id, this.Ttmls, this.FileNameFullWithoutExtension, this.ExportLocation,
            this.Framerate, this.DropFrame, this.Offset, this.DemoMode, this.XdsSettings, this.ChannelSettings,
            this._longRunningOperationsNotificator, this.CancellationToken);
        await exporter.Start();
        return exporter.FilePath;
    }
}

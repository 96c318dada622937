/*
 * Export uses everything ExportMcc provides, so only the operation type and the export step
 * change. The export step builds an AvidExporter from the operation's TTMLs, file base name,
 * export location, timing settings, XDS and channel settings, notificator and cancellation token.
 * It then awaits the exporter and returns the path it wrote.
 */
using System;
using System.Threading.Tasks;
using Obratia.Stanza.Converters;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.LongRunningOperations.Operations;

/// <summary>
/// Exports the selected programs together as one zipped Avid caption package, each program on the caption
/// channel its channel settings give. Everything but the exporter is the MCC export's.
/// </summary>
public class ExportAvid : ExportMcc
{
    public ExportAvid(Guid? operationId,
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
        base(operationId, projectId, projectName, programNames, ttmls, framerate, dropFrame, offset, demoMode, resolvedFileName,
            exportLocation, xdsSettings, channelSettings, workflowSettings, longRunningOperationsNotificator, callerId, batch)
    {
    }

    /// <summary>
    /// This type value sets ExportAvid operations apart from the MCC exports they inherit from.
    /// </summary>
    public override OperationType Type => OperationType.ExportAvid;

    protected override async Task<string> Export()
    {
        // FileNameFullWithoutExtension is the unique base name that PrepareExportFile claimed in
        // the export location before the operation started.
        var exporter = new AvidExporter(this.Id, this.Ttmls, this.FileNameFullWithoutExtension, this.ExportLocation,
            this.Framerate, this.DropFrame, this.Offset, this.DemoMode, this.XdsSettings, this.ChannelSettings,
            this._longRunningOperationsNotificator, this.CancellationToken);
        // Cancelling the operation's token reaches the exporter through the token given above.
        await exporter.Start();
        // The path becomes the operation's string result and the file the user downloads.
        return exporter.FilePath;
    }
}

/*
 * Embeds the TTML of one or more programs as closed captions into a copy of the source video.
 * Start asks the source video for a media path and builds the text muxer inside that callback from
 * the stored format, caption type, offset, drop-frame, settings, XDS settings and demo flag. It
 * awaits the muxer and reports the file the muxer wrote, with its format and caption type.
 * Progress and cancellation go through the notificator and token under this operation's id.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obratia.Glimpse.Core;
using Obratia.Stanza.Converters;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.LongRunningOperations.Operations;

/// <summary>
/// Embeds the selected programs as closed captions into a copy of the source video.
/// </summary>
public class ExportEmbedCC : Operation
{
    /// <summary>
    /// Kept with the provider and notificator only to build the muxer in Start.
    /// </summary>
    private readonly ILogger<TextMuxer> _logger;
    private readonly IServiceProvider _serviceProvider;
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;

    public ExportEmbedCC(Guid? operationId,
        ILogger<TextMuxer> logger,
        IServiceProvider serviceProvider,
        Guid projectId,
        string[] programNames,
        string projectName,
        string[] ttmls,
        GlimPath sourceVideo,
        string format,
        string type,
        double offset,
        bool dropFrame,
        string settings,
        string xdsSettings,
        bool demoMode,
        ExportLocation exportLocation,
        string workflowSettings,
        ILongRunningOperationsNotificator longRunningOperationsNotificator,
        string callerId,
        string resolvedFileName,
        bool batch = false) :
        base(projectId, callerId, resolvedFileName, batch, operationId)
    {
        this._logger = logger;
        this._serviceProvider = serviceProvider;
        this._longRunningOperationsNotificator = longRunningOperationsNotificator;
        this.ProgramsNames = programNames;
        this.ProjectName = projectName;
        this.Ttmls = ttmls;
        this.SourceVideo = sourceVideo;
        this.Format = format;
        // The constructor's type argument is stored as CaptionType because Type already names the
        // operation type overridden below.
        this.CaptionType = type;
        this.Offset = offset;
        this.DropFrame = dropFrame;
        this.Settings = settings;
        this.XdsSettings = xdsSettings;
        this.DemoMode = demoMode;
        this.ExportLocation = exportLocation;
        this.WorkflowSettings = workflowSettings;
    }

    public string ProjectName { get; init; }

    public string[] Ttmls { get; init; }

    public GlimPath SourceVideo { get; init; }

    public string Format { get; init; }

    public string CaptionType { get; init; }

    public double Offset { get; init; }

    public bool DropFrame { get; init; }

    public string Settings { get; init; }

    public string XdsSettings { get; init; }

    public bool DemoMode { get; init; }

    public override OperationType Type => OperationType.ExportEmbedCC;

    public override bool IsExportOperation => true;

    /// <summary>
    /// All use of the video path, including building the result, happens inside the UseMediaPath
    /// callback.
    /// </summary>
    public override async Task<OperationResult> Start()
    {
        return await this.SourceVideo.UseMediaPath(async video =>
        {
            // DibProperties is resolved from the root provider when Start runs, not at
            // construction.
            var muxer = new TextMuxer(this._logger, this._serviceProvider.GetRequiredService<DibProperties>(), this.Id,
                this.Ttmls, video, this.Format, this.CaptionType, this.Offset, this.DropFrame, this.Settings, this.XdsSettings,
                this.DemoMode, this.ExportLocation, this._longRunningOperationsNotificator, this.FileNameFullWithoutExtension,
                this.CancellationToken);
            await muxer.Start();

            // The details repeat the raw format and caption type strings, for example "Format: x"
            // and "Captions: y", and the name comes from the muxer's output path.
            return new ExportOperationResult(muxer.FilePath, Path.GetFileName(muxer.FilePath),
                new[] { $"Format: {this.Format}", $"Captions: {this.CaptionType}" });
        });
    }
}

/*
 * Muxes the TTML of one or more programs as DVB teletext pages into a transport stream copy of the
 * source video. Start asks the source video for a media path and builds the muxer inside that
 * callback from the stored settings, DibProperties and the notificator. It runs the muxer and
 * returns the muxer's file path with the list of page numbers used. The value returned by the
 * callback becomes the operation's result.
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
/// Muxes the selected programs as DVB teletext pages (801 onwards) into a transport stream copy of
/// the source video.
/// </summary>
public class ExportDvbTeletext : Operation
{
    private readonly ILogger<DvbTeletextMuxer> _logger;
    private readonly IServiceProvider _serviceProvider;
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;

    public ExportDvbTeletext(Guid? operationId,
        ILogger<DvbTeletextMuxer> logger,
        IServiceProvider serviceProvider,
        Guid projectId,
        string[] programNames,
        string projectName,
        string[] ttmls,
        GlimPath sourceVideo,
        double offset,
        bool dropFrame,
        string settings,
        bool demoMode,
        ExportLocation exportLocation,
        string workflowSettings,
        string callerId,
        ILongRunningOperationsNotificator longRunningOperationsNotificator,
        string resolvedFileName,
        bool batch = false) :
        base(projectId, callerId, resolvedFileName, batch, operationId)
    {
        // The logger and provider are kept only to build the muxer later in Start.
        this._logger = logger;
        this._serviceProvider = serviceProvider;
        this._longRunningOperationsNotificator = longRunningOperationsNotificator;
        this.ProgramsNames = programNames;
        this.ProjectName = projectName;
        this.Ttmls = ttmls;
        this.SourceVideo = sourceVideo;
        this.Offset = offset;
        this.DropFrame = dropFrame;
        this.Settings = settings;
        this.DemoMode = demoMode;
        this.ExportLocation = exportLocation;
        this.WorkflowSettings = workflowSettings;
    }

    public string ProjectName { get; init; }

    public string[] Ttmls { get; init; }

    public GlimPath SourceVideo { get; init; }

    public double Offset { get; init; }

    public bool DropFrame { get; init; }

    public string Settings { get; init; }

    public bool DemoMode { get; init; }

    public override OperationType Type => OperationType.ExportDvbTeletext;

    public override bool IsExportOperation => true;

    public override async Task<OperationResult> Start()
    {
        // The muxer is built, run and its result assembled inside the UseMediaPath callback, so
        // the video path is used only while that call is in progress.
        return await this.SourceVideo.UseMediaPath(async video =>
        {
            // DibProperties comes from the provider held since construction; no scope is created,
            // unlike AutoTimeStamp.
            var muxer = new DvbTeletextMuxer(this._logger, this._serviceProvider.GetRequiredService<DibProperties>(), this.Id,
                this.Ttmls, video, this.Offset, this.DropFrame, this.Settings, this.DemoMode, this.ExportLocation,
                this._longRunningOperationsNotificator, this.FileNameFullWithoutExtension, this.CancellationToken);
            await muxer.Start();

            // Page numbers start at 801 and follow the TTML order, so three TTMLs give "Pages:
            // 801, 802, 803" and an empty array gives "Pages: ". The download name is taken from
            // the muxer's own output path, not from the resolved file name.
            return new ExportOperationResult(muxer.FilePath, Path.GetFileName(muxer.FilePath),
                new[] { $"Pages: {string.Join(", ", System.Linq.Enumerable.Range(801, this.Ttmls.Length))}" });
        });
    }
}

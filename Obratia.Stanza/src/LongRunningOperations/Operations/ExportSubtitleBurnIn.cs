/*
 * Burns one program's subtitles into a new encode of the source video at a given size, format and
 * bitrate. Start asks the source video for a media path and builds the burn-in converter inside
 * that callback from the TTML, dimensions, format, bitrate, offset and demo flag. It awaits the
 * converter and reports its output file with the encode settings as details. Progress and
 * cancellation run under this operation's id through the notificator and token.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obratia.Glimpse.Core;
using Obratia.Stanza.Converters;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.LongRunningOperations.Operations;

/// <summary>
/// Renders one program's subtitles into the picture of a new encode of the source video.
/// </summary>
public class ExportSubtitleBurnIn : Operation
{
    /// <summary>
    /// Passed to the converter, which logs through it.
    /// </summary>
    private readonly ILogger<BurnInConverter> _logger;
    private readonly IServiceProvider _serviceProvider;
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;

    public ExportSubtitleBurnIn(Guid? operationId,
        ILogger<BurnInConverter> logger,
        IServiceProvider serviceProvider,
        Guid projectId,
        string projectName,
        string programName,
        string ttml,
        GlimPath sourceVideo,
        int width,
        int height,
        string format,
        int bitrate,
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
        this._logger = logger;
        this._serviceProvider = serviceProvider;
        this._longRunningOperationsNotificator = longRunningOperationsNotificator;
        // A single program name is stored as a one-element array to fill the base's list of
        // program names.
        this.ProgramsNames = new[] { programName };
        this.ProjectName = projectName;
        this.Ttml = ttml;
        this.SourceVideo = sourceVideo;
        this.Width = width;
        this.Height = height;
        this.Format = format;
        this.Bitrate = bitrate;
        this.Offset = offset;
        this.DemoMode = demoMode;
        this.ExportLocation = exportLocation;
        this.WorkflowSettings = workflowSettings;
    }

    public string ProjectName { get; init; }

    public string Ttml { get; init; }

    public GlimPath SourceVideo { get; init; }

    public int Width { get; init; }

    public int Height { get; init; }

    public string Format { get; init; }

    public int Bitrate { get; init; }

    public double Offset { get; init; }

    public bool DemoMode { get; init; }

    public override OperationType Type => OperationType.ExportSubtitleBurnIn;

    public override bool IsExportOperation => true;

    public override async Task<OperationResult> Start()
    {
        // All use of the video path happens inside the UseMediaPath callback, and its return value
        // becomes the result.
        return await this.SourceVideo.UseMediaPath(async video =>
        {
            // Unlike the muxer-based exports, the converter gets no DibProperties and no service
            // provider.
            var converter = new BurnInConverter(this._logger, this.Id, this.Ttml, video, this.Width, this.Height, this.Format,
                this.Bitrate, this.Offset, this.DemoMode, this.ExportLocation, this._longRunningOperationsNotificator,
                this.FileNameFullWithoutExtension, this.CancellationToken);
            await converter.Start();

            // A 1920 by 1080 encode gives "Dimension: 1920x1080"; format and bitrate are echoed as
            // given, and the name comes from the converter's output path.
            return new ExportOperationResult(converter.FilePath, Path.GetFileName(converter.FilePath),
                new[] { $"Dimension: {this.Width}x{this.Height}", $"Format: {this.Format}", $"Bitrate: {this.Bitrate}" });
        });
    }
}

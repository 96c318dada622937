/*
 * Turns the captions embedded in the project's media file into TTML for one program. Start
 * resolves the media file to a path through GetProjectMediaPath and hands it, with the chosen
 * channel and flags, to CaptionsToTextConverter. It then writes the converter's TTML into
 * ProgramDto, pushes that program out through the notificator and returns it as a non-export
 * result. The program is fixed at construction, and it is the only one the operation names.
 */
using System;
using System.Threading.Tasks;
using Obratia.Stanza.Converters;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.LongRunningOperations.Operations;

/// <summary>
/// Reads the captions embedded in the project's media on one channel into a program, replacing
/// its captions.
/// </summary>
public class ExtractEmbededCaptions : Operation
{
    private readonly IServiceProvider _serviceProvider;
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;

    public ExtractEmbededCaptions(Guid? operationId,
        Guid projectId,
        Guid programId,
        int channel,
        bool skipVideoData,
        bool demoMode,
        IServiceProvider serviceProvider,
        ILongRunningOperationsNotificator longRunningOperationsNotificator,
        string callerId,
        ProjectFullDto projectDto,
        ProgramDto programDto) : base(projectId, callerId, string.Empty, false, operationId)
    {
        this.ProgramId = programId;
        this.Channel = channel;
        this.SkipVideoData = skipVideoData;
        this.DemoMode = demoMode;
        this._serviceProvider = serviceProvider;
        this._longRunningOperationsNotificator = longRunningOperationsNotificator;
        this.ProjectDto = projectDto;
        this.ProgramDto = programDto;
        // The one name shown with the operation is taken from the program DTO, not passed
        // separately.
        this.ProgramsNames = new[] { programDto.Name };
    }

    public Guid ProgramId { get; init; }

    public int Channel { get; init; }

    public bool SkipVideoData { get; init; }

    public bool DemoMode { get; init; }

    public ProjectFullDto ProjectDto { get; init; }

    public ProgramDto ProgramDto { get; init; }

    public override OperationType Type => OperationType.ExtractEmbedCC;

    public override bool IsExportOperation => false;

    public override Guid[] ProgramIds => new[] { this.ProgramId };

    public override async Task<OperationResult> Start()
    {
        // Nothing here deletes a temporary copy; isTempFile is only forwarded to the converter.
        var (video, isTempFile) = await this._serviceProvider.GetProjectMediaPath(this.ProjectDto.VideoFile);
        var converter = new CaptionsToTextConverter(video, isTempFile, this.Channel, this.SkipVideoData, this.DemoMode,
            this._longRunningOperationsNotificator, this.ProjectId, this.Id, this.CancellationToken);
        var ttml = await converter.Convert();

        // The whole TTML text replaces the program's captions. The DTO is changed in place, so the
        // object sent to the clients is the same one returned in the result.
        this.ProgramDto.Ttml = ttml.ToString();
        await this._longRunningOperationsNotificator.UpdateProgram(this.ProgramDto);
        return new NonExportOperationResult(this.ProjectId, this.ProgramDto);
    }
}

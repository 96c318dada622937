/*
 * Times the selected captions of one program to the project media as a long-running operation that
 * writes no export file. Start resolves the media path, builds a timing converter from scoped
 * services plus the stored selection and DTOs, and awaits it. It then reports the project id and
 * the program DTO as a non-export result. The notificator and cancellation token are passed
 * through, so the converter reports progress and stops under this operation's id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obratia.Stanza.Converters;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.LongRunningOperations.Operations;

/// <summary>
/// Times the selected captions of a program to the speech in the project's media.
/// </summary>
public class AutoTimeStamp : Operation
{
    private readonly IServiceProvider _serviceProvider;
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;

    /// <summary>
    /// The base gets an empty resolved file name and batch set to false, which matches
    /// IsExportOperation being false.
    /// </summary>
    public AutoTimeStamp(Guid? operationId,
        Guid projectId,
        Guid programId,
        string programName,
        IServiceProvider serviceProvider,
        string videoFile,
        ILongRunningOperationsNotificator longRunningOperationsNotificator,
        List<int> selectedChannels,
        IEnumerable<ParagraphId> selectedCaptionIds,
        string language,
        bool isOffsetted,
        string callerId,
        int trackNumber,
        ProjectFullDto projectDto,
        ProgramDto programDto) : base(projectId, callerId, string.Empty, false, operationId)
    {
        this.ProgramId = programId;
        this.ProgramsNames = new[] { programName };
        this._serviceProvider = serviceProvider;
        this.VideoFile = videoFile;
        this._longRunningOperationsNotificator = longRunningOperationsNotificator;
        this.SelectedChannels = selectedChannels;
        this.SelectedCaptionIds = selectedCaptionIds;
        this.Language = language;
        this.IsOffsetted = isOffsetted;
        this.TrackNumber = trackNumber;
        this.ProjectDto = projectDto;
        this.ProgramDto = programDto;
    }

    public Guid ProgramId { get; init; }

    public string VideoFile { get; init; }

    public List<int> SelectedChannels { get; init; }

    public IEnumerable<ParagraphId> SelectedCaptionIds { get; init; }

    public string Language { get; init; }

    public bool IsOffsetted { get; init; }

    public int TrackNumber { get; init; }

    public ProjectFullDto ProjectDto { get; init; }

    public ProgramDto ProgramDto { get; init; }

    public override OperationType Type => OperationType.AutoTimeStamp;

    public override bool IsExportOperation => false;

    /// <summary>
    /// A new one-element array is built on each read, holding the program id given to the
    /// constructor.
    /// </summary>
    public override Guid[] ProgramIds => new[] { this.ProgramId };

    public override async Task<OperationResult> Start()
    {
        // The scope supplies the converter's logger and DibProperties. The `using var`
        // declarations are disposed in reverse order, so the converter is disposed before the
        // scope and the scoped services outlive it.
        using var scope = this._serviceProvider.CreateScope();
        // The media path is resolved through the root provider, not the scope, and the isTempFile
        // flag goes to the converter together with the path.
        var (video, isTempFile) = await this._serviceProvider.GetProjectMediaPath(this.VideoFile);
        using var converter = new AutoTimeStampConverter(
            scope.ServiceProvider.GetRequiredService<ILogger<AutoTimeStampConverter>>(),
            scope.ServiceProvider.GetRequiredService<DibProperties>(),
            this.ProjectDto, this.Id, this.ProgramDto, video, this._longRunningOperationsNotificator, this.TrackNumber,
            this.SelectedChannels, this.SelectedCaptionIds, this.Language, this.IsOffsetted, isTempFile, this.CancellationToken);
        await converter.Start();

        // The result holds the ProgramDto captured at construction, not a program read back after
        // timing.
        return new NonExportOperationResult(this.ProjectId, this.ProgramDto);
    }
}

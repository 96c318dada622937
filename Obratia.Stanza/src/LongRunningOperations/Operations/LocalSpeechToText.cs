/*
 * Runs speech-to-text on this host for one program of a project. The constructor only stores the
 * request's options. Start opens a DI scope, reads the GPU switch from SpeechToTextSettings and
 * resolves the media path. It then builds a LocalSpeechToTextConverter from every option, the
 * scope's logger and DibProperties, the operation id and the cancellation token, and awaits it.
 * The result carries the same ProgramDto instance the converter was given, and ResultsAreDraft
 * marks it as a draft.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obratia.Stanza.Converters;
using Obratia.Stanza.Profanity;
using Obratia.Stanza.Settings;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.LongRunningOperations.Operations;

/// <summary>
/// Transcribes the project's media into a program with the speech-to-text runner on this host.
/// The captions arrive while it runs, so the program stays locked until it ends.
/// </summary>
public class LocalSpeechToText : Operation
{
    private readonly IServiceProvider _serviceProvider;
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;

    public LocalSpeechToText(Guid? operationId,
        Guid projectId,
        Guid programId,
        bool demoMode,
        string programName,
        IServiceProvider serviceProvider,
        string videoFile,
        ILongRunningOperationsNotificator longRunningOperationsNotificator,
        List<int> selectedChannels,
        IEnumerable<ParagraphId> selectedCaptionIds,
        string language,
        bool isOffsetted,
        string model,
        bool translate,
        string prompt,
        bool refineTiming,
        double? markInTime,
        double? markOutTime,
        string normalizeMusic,
        NormalizeNonVerbal? normalizeNonVerbal,
        DiarizationOptions diarization,
        string callerId,
        int trackNumber,
        ProjectFullDto projectDto,
        ProgramDto programDto) : base(projectId, callerId, string.Empty, false, operationId)
    {
        this.ProgramId = programId;
        this.DemoMode = demoMode;
        // Unlike the other operations, the name arrives as its own parameter rather than from
        // programDto, so the two need not match.
        this.ProgramsNames = new[] { programName };
        this._serviceProvider = serviceProvider;
        this.VideoFile = videoFile;
        this._longRunningOperationsNotificator = longRunningOperationsNotificator;
        // The channel list is stored as given, with no null fallback, unlike SpeechToText.
        this.SelectedChannels = selectedChannels;
        this.SelectedCaptionIds = selectedCaptionIds;
        this.Language = language;
        this.IsOffsetted = isOffsetted;
        this.Model = model;
        this.Translate = translate;
        this.Prompt = prompt;
        this.RefineTiming = refineTiming;
        this.MarkInTime = markInTime;
        this.MarkOutTime = markOutTime;
        this.NormalizeMusic = normalizeMusic;
        this.NormalizeNonVerbal = normalizeNonVerbal;
        this.Diarization = diarization;
        this.TrackNumber = trackNumber;
        this.ProjectDto = projectDto;
        this.ProgramDto = programDto;
    }

    public Guid ProgramId { get; init; }
    public bool DemoMode { get; init; }
    public string VideoFile { get; init; }
    public List<int> SelectedChannels { get; init; }
    public IEnumerable<ParagraphId> SelectedCaptionIds { get; init; }
    public string Language { get; init; }
    public bool IsOffsetted { get; init; }
    public string Model { get; init; }
    public bool Translate { get; init; }
    public string Prompt { get; init; }
    public bool RefineTiming { get; init; }
    /// <summary>
    /// Both marks are nullable, and a null is passed on to the converter unchanged.
    /// </summary>
    public double? MarkInTime { get; init; }
    public double? MarkOutTime { get; init; }
    public string NormalizeMusic { get; init; }
    public NormalizeNonVerbal? NormalizeNonVerbal { get; init; }
    public DiarizationOptions Diarization { get; init; }
    public int TrackNumber { get; init; }
    public ProjectFullDto ProjectDto { get; init; }
    public ProgramDto ProgramDto { get; init; }
    /// <summary>
    /// This property has no constructor parameter. It stays null unless set in an object
    /// initializer, and it is passed to the converter as it is.
    /// </summary>
    public ProfanityWordList ProfanityFilter { get; init; }

    public override OperationType Type => OperationType.LocalSpeechToText;

    public override bool IsExportOperation => false;

    public override Guid[] ProgramIds => new[] { this.ProgramId };

    /// <summary>
    /// Of the three operations here, only this one overrides ResultsAreDraft to true.
    /// </summary>
    public override bool ResultsAreDraft => true;

    public override async Task<OperationResult> Start()
    {
        // The scope lives until Start returns, so the logger and DibProperties taken from it stay
        // valid for as long as the converter runs.
        using var scope = this._serviceProvider.CreateScope();
        // UseGpu is read from settings at run time, not taken from the request.
        var stt = scope.ServiceProvider.GetRequiredService<SpeechToTextSettings>();
        // This path comes from VideoFile rather than ProjectDto.VideoFile. A blank value makes
        // GetProjectMediaPath throw InvalidOperationException before any converter is built.
        var (video, isTempFile) = await this._serviceProvider.GetProjectMediaPath(this.VideoFile);
        // The converter is declared after the scope, so on exit it is disposed first, including
        // when Start throws.
        using var converter = new LocalSpeechToTextConverter(
            scope.ServiceProvider.GetRequiredService<ILogger<LocalSpeechToTextConverter>>(),
            scope.ServiceProvider.GetRequiredService<DibProperties>(),
            this.ProjectDto, this.Id, this.ProgramDto, video, isTempFile, this._longRunningOperationsNotificator,
            this.TrackNumber, this.SelectedChannels, this.SelectedCaptionIds, this.Language, this.IsOffsetted, this.DemoMode,
            this.Model, this.Translate, this.Prompt, this.RefineTiming, stt.UseGpu, this.MarkInTime, this.MarkOutTime,
            this.NormalizeMusic, this.NormalizeNonVerbal, this.Diarization, this.ProfanityFilter, this.CancellationToken);
        // The result is built only after the converter finishes. It holds the ProgramDto object
        // the converter received, so any change the converter made to that object is what the
        // clients get.
        await converter.Start();

        return new NonExportOperationResult(this.ProjectId, this.ProgramDto);
    }
}

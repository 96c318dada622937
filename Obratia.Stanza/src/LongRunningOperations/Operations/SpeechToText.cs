/*
 * Runs a cloud speech-to-text job for one program. The constructor stores the options and turns a
 * null channel selection into an empty list. Start resolves the project's media path and builds a
 * SpeechToTextConverter from those options, the TTS settings, the chosen STT project id and the
 * Speechmatics settings and job. It awaits the converter and returns the same ProgramDto as a
 * non-export result. The converter is disposed as Start leaves, whether it finishes or throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obratia.Stanza.Avid;
using Obratia.Stanza.Converters;
using Obratia.Stanza.Settings;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.LongRunningOperations.Operations;

/// <summary>
/// Transcribes the project's media into a program with the cloud speech service (or
/// Speechmatics, when a job for it is given).
/// </summary>
public class SpeechToText : Operation
{
    private readonly IServiceProvider _serviceProvider;
    /// <summary>
    /// The logger is typed for SpeechToTextConverter because it is handed straight to that
    /// converter.
    /// </summary>
    private readonly ILogger<SpeechToTextConverter> _logger;
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;

    public SpeechToText(Guid? operationId,
        Guid projectId,
        Guid programId,
        string programName,
        IServiceProvider serviceProvider,
        ILogger<SpeechToTextConverter> logger,
        ILongRunningOperationsNotificator longRunningOperationsNotificator,
        TtsSettings ttsSettings,
        AvidCredentials avidCredentials,
        IEnumerable<int> selectedChannels,
        string selectedSttProjectId,
        bool isOffsetted,
        string callerId,
        int trackNumber,
        ProjectFullDto projectDto,
        ProgramDto programDto,
        SpeechmaticsSettings speechmaticsSettings,
        SpeechmaticsJob speechmaticsJob) : base(projectId, callerId, string.Empty, false, operationId)
    {
        this.ProgramId = programId;
        this.ProgramsNames = new[] { programName };
        this._serviceProvider = serviceProvider;
        this._logger = logger;
        this._longRunningOperationsNotificator = longRunningOperationsNotificator;
        this.TtsSettings = ttsSettings;
        this.AvidCredentials = avidCredentials;
        // A null selection becomes an empty list, so the converter never receives null. ToList
        // makes a copy, so later changes to the caller's sequence do not reach the operation.
        this.SelectedChannels = selectedChannels?.ToList() ?? new List<int>();
        this.SelectedSttProjectId = selectedSttProjectId;
        this.IsOffsetted = isOffsetted;
        this.TrackNumber = trackNumber;
        this.ProjectDto = projectDto;
        this.ProgramDto = programDto;
        this.SpeechmaticsSettings = speechmaticsSettings;
        this.SpeechmaticsJob = speechmaticsJob;
    }

    public Guid ProgramId { get; init; }
    public TtsSettings TtsSettings { get; init; }
    public AvidCredentials AvidCredentials { get; init; }
    public List<int> SelectedChannels { get; init; }
    public string SelectedSttProjectId { get; init; }
    public bool IsOffsetted { get; init; }
    public int TrackNumber { get; init; }
    public ProjectFullDto ProjectDto { get; init; }
    public ProgramDto ProgramDto { get; init; }
    public SpeechmaticsSettings SpeechmaticsSettings { get; init; }
    public SpeechmaticsJob SpeechmaticsJob { get; init; }

    public override OperationType Type => OperationType.SpeechToText;

    public override bool IsExportOperation => false;

    public override Guid[] ProgramIds => new[] { this.ProgramId };

    public override async Task<OperationResult> Start()
    {
        // The path comes from ProjectDto.VideoFile. A blank value throws InvalidOperationException
        // here, before the converter exists.
        var (video, isTempFile) = await this._serviceProvider.GetProjectMediaPath(this.ProjectDto.VideoFile);
        // DibProperties is fetched with GetService and the null-forgiving operator. If the service
        // is not registered, the converter receives null instead of this line throwing.
        using var converter = new SpeechToTextConverter(this._logger, (DibProperties)this._serviceProvider.GetService(typeof(DibProperties))!,
            this.ProjectDto, this.Id, this.ProgramDto, video, isTempFile, this._longRunningOperationsNotificator,
            this.TrackNumber, this.SelectedChannels, this.IsOffsetted, this.TtsSettings, this.SelectedSttProjectId,
            this.SpeechmaticsSettings, this.SpeechmaticsJob, this.CancellationToken);
        // Start does not check cancellation itself; the token reaches the converter through its
        // constructor.
        await converter.Start();

        return new NonExportOperationResult(this.ProjectId, this.ProgramDto);
    }
}

/*
 * Declares the entry point that the HTTP controller calls for long-running operations. There is
 * one create method per operation kind; each takes the project, the programs and the caller's
 * connection id and returns a Result. It also declares queries, cancellation, deletion,
 * prioritization and resource granting for existing operations. Speech, translation and extraction
 * methods take a single program id, while export methods take an array. Before calling the
 * burn-in, embedded-caption and teletext exports, the controller resolves source video strings to
 * GlimPath and turns a missing offset into zero.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Obratia.Glimpse.Core;
using Obratia.Llm;
using Obratia.Stanza.Avid;
using Obratia.Stanza.Converters;
using Obratia.Stanza.LongRunningOperations.Operations;
using Obratia.Stanza.Profanity;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.LongRunningOperations;

/// <summary>
/// Every parameter after trackNumber has a default (null, empty or false), so callers may omit the
/// credentials, speech project id, offset flag and connection id. The controller passes its
/// callerId as the last argument in each create call.
/// </summary>
public interface ILongRunningOperationsGateway
{
    /// <summary>
    ///     Creates speech-to-text and autotextsync operation.
    /// </summary>
    Task<Result> CreateSpeechToTextOperation(Guid projectId, Guid programId,
        IEnumerable<int> selectedChannels, int trackNumber,
        AvidCredentials avidCredentials = null, string selectedSttProjectId = "", bool isOffsetted = false, string callerId = "");

    /// <summary>
    ///     Creates speech-to-text operation.
    /// </summary>
    Task<Result> CreateAutoTimeStampOperation(Guid projectId, Guid programId,
        IEnumerable<int> selectedChannels, int trackNumber,
        IEnumerable<ParagraphId> selectedCaptionIds, string language, bool isOffsetted = false, string callerId = "");


    /// <summary>
    /// The controller always passes true for demoMode here and forwards its model enum by name
    /// through ToString, so model arrives as a string such as "trg4_fast". Every parameter from
    /// isOffsetted onward is optional and defaults to false, null or empty, including the mark-in
    /// and mark-out times.
    /// </summary>
    Task<Result> CreateLocalSpeechToTextOperation(Guid projectId, Guid programId,
        bool demoMode,
        IEnumerable<int> selectedChannels, int trackNumber,
        IEnumerable<ParagraphId> selectedCaptionIds, string language, string model,
        bool translate, string prompt, bool refineTiming, bool isOffsetted = false, double? markInTime = null, double? markOutTime = null,
        string normalizeMusic = null, NormalizeNonVerbal? normalizeNonVerbal = null, DiarizationOptions diarization = null, ProfanityWordList profanityFilter = null, string callerId = "");

    /// <summary>
    ///     Translates caption using local model.
    /// </summary>
    Task<Result> CreateLocalTranslatorOperation(Guid projectId, Guid programId,
        bool demoMode,
        IEnumerable<ParagraphId> selectedCaptionIds, Guid sourceProgram,
        string srcLanguage, string trgLanguage, LlmModels? model, bool validate, bool think, string prompt,
        ProfanityWordList profanityFilter = null, string callerId = "");

    /// <summary>
    ///     Creates subtitle export operation.
    /// </summary>
    Task<Result> CreateExportCaptionFileOperation(Guid projectId, Guid[] programId, string format, double framerate,
        bool dropFrame,
        string fileName, string exportLocationId, string options, string workflowSettings, bool demoMode, string connectionId = "");

    /// <summary>
    ///     Creates subtitle export operation.
    /// </summary>
    Task<Result> CreateExportSubtitleFileOperation(Guid projectId, Guid[] programId, string format, string fileName,
        string exportLocationId, string workflowSettings, bool demoMode, string connectionId = "");

    /// <summary>
    ///     Creates Avid caption export operation.
    /// </summary>
    Task<Result> CreateExportAvidOperation(Guid projectId, Guid[] programId, double framerate, bool dropFrame,
        double offset,
        string fileName, string exportLocationId, string xdsSettings, string channelSettings, string workflowSettings, bool demoMode, string connectionId = "");

    /// <summary>
    ///     Creates MCC caption export operation.
    /// </summary>
    Task<Result> CreateExportMccOperation(Guid projectId, Guid[] programId, double framerate, bool dropFrame,
        double offset,
        string fileName, string exportLocationId, string xdsSettings, string channelSettings, string workflowSettings, bool demoMode, string connectionId = "");

    /// <summary>
    ///     Creates ttml export operation.
    /// </summary>
    Task<Result> CreateExportTtmlOperation(Guid projectId, Guid[] programId, int profile, int timeFormat, bool setFramerate,
        double framerate, bool setAspectRatio, int arNumerator, int arDenominator, string[] language, string fileName,
        string extension, string exportLocationId, string workflowSettings, bool allowOverlaps, bool demoMode, string connectionId = "");

    /// <summary>
    ///     Creates subtitle overlay export operation.
    /// </summary>
    Task<Result> CreateExportSubtitleOverlayOperation(Guid projectId, Guid[] programId, double framerate, int width,
        int height,
        double offset, string fileName, string exportLocationId, string workflowSettings, bool demoMode, string connectionId = "");

    /// <summary>
    ///     Creates subtitle burn-in media export operation.
    /// </summary>
    Task<Result> CreateExportSubtitleBurnInOperation(Guid projectId, Guid[] programIds, GlimPath sourceVideo, int width, int height,
        string format,
        int bitrate, double offset, string fileName, string exportLocationId, string workflowSettings, bool demoMode, string connectionId = "");

    /// <summary>
    ///     Creates embed c.c media format export operation.
    /// </summary>
    Task<Result> CreateExportEmbedCCOperation(Guid projectId, Guid[] programIds, GlimPath video, string format, string type,
        double offset, bool dropFrame, string settings, string xdsSettings, string fileName, string exportLocationId, string workflowSettings, bool demoMode, string connectionId = "");

    /// <summary>
    ///     Creates teletext media format export operation.
    /// </summary>
    Task<Result> CreateExportTeletextOperation(Guid projectId, Guid[] programIds, GlimPath video, double offset,
        bool dropFrame, string settings,
        string fileName, string exportLocationId, string workflowSettings, bool demoMode, string connectionId = "");

    /// <summary>
    ///     Creates teletext media format export operation.
    /// </summary>
    Task<Result> CreateExportDvbTeletextOperation(Guid projectId, Guid[] programIds, GlimPath video, double offset,
        bool dropFrame, string settings, string fileName, string exportLocationId, string workflowSettings, bool demoMode, string connectionId = "");

    /// <summary>
    ///     Extracts the embedded captions for specific channel and returns the ttml content.
    /// </summary>
    Task<Result> CreateExtractEmbeddedCaptionsOperation(Guid projectId, Guid programId, int channel, bool skipVideoData, bool demoMode = true, string connectionId = "");

    string GetOperationProcessingHost(Guid operationId);

    /// <summary>
    /// The controller's result route returns this FileStreamResult unchanged, so the stream goes
    /// straight into the HTTP response.
    /// </summary>
    FileStreamResult GetResultStreamForOperation(Guid operationId);

    /// <summary>
    /// The controller copies these DTOs into an array, logs the count and returns them.
    /// </summary>
    IEnumerable<OperationDto> GetAllOperations();

    /// <summary>
    /// Needs both the operation id and the project id; the controller takes both from the
    /// delete-result route.
    /// </summary>
    Task<Result> DeleteOperationResult(Guid operationId, Guid projectId);

    /// <summary>
    /// Synchronous, unlike CancelOperation; the controller's local cancel route returns its Result
    /// directly.
    /// </summary>
    Result CancelLocalOperation(Guid operationId);

    /// <summary>
    /// Asynchronous cancellation, used by the controller's plain DELETE route on the operation id.
    /// </summary>
    Task<Result> CancelOperation(Guid operationId);

    /// <summary>
    /// The controller turns this sequence into an array and may then set each Status to null.
    /// Making those changes on the array keeps them in what the controller returns.
    /// </summary>
    IEnumerable<OperationDto> GetOperationsForProject(Guid projectId);
    /// <summary>
    /// Returns the full Operation model rather than an OperationDto.
    /// </summary>
    Operation GetFullOperation(Guid operationId);

    bool IsRunningOperation(Guid operationId);

    /// <summary>
    /// Takes the whole Operation, whereas the scheduler's ResourceGranted takes only its id.
    /// </summary>
    void ResourceGranted(Operation operation);

    /// <summary>
    /// The controller's PUT prioritize route awaits this and returns no body, so the Result is not
    /// sent back to the client.
    /// </summary>
    Task<Result> PrioritizeOperation(Guid operationId);
}

/*
 * Exposes hub calls for finding text in a program's captions, starting long-running extraction,
 * export and speech operations, joining or leaving a program's update group, and editing
 * paragraphs. The operation calls share one shape: check a permission through _userAuthenticator,
 * return NotAuthorized if it fails, otherwise hand the arguments to _longRunningOperationsGateway
 * along with the caller's connection id. The three edit calls also refuse with Locked while draft
 * results hold the program. They then run BeginEdit, change the TTML, call CompleteEdit with an
 * undo kind, and push validation errors in batches to the program's update group. Update stamps
 * the project, saves, and then lets NotifyClient choose between a patch message and a full program
 * message for the project's file-updates group.
 */
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Obratia.Glimpse.Core;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Converters;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.LongRunningOperations.Operations;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.Profanity;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.Telemetry;
using Obratia.Stanza.Ttml;
using Obratia.Stanza.UndoRedo;
using Obratia.Stanza.Validation;

namespace Obratia.Stanza.SignalR;

public partial class ProjectHub : Hub<IUpdatesClient>
{
    /// <summary>
    /// Returns the Encodings member exactly as it is, with no permission check.
    /// </summary>
    public IEnumerable<EncodingDto> GetEncodings()
    {
        return Encodings;
    }

    /// <summary>
    /// Searches every paragraph of one program and returns one result per match, giving the
    /// paragraph id and the offset within that paragraph. The program is looked up by programId
    /// alone.
    /// </summary>
    public async Task<List<SearchResult>> FindInProgram(Guid projectId, Guid programId, string text, bool caseSensitive)
    {
        var program = await GetPersistenceProgram(programId);

        if (program is null)
        {
            throw new HubException("Program not found.");
        }

        var results = new List<SearchResult>();
        var ttmlWrapper = new TtmlWrapper(program.Ttml);

        foreach (var p in ttmlWrapper.ParagraphWrappers)
        {
            // The offset restarts at zero for each paragraph, so every offset in the results is
            // relative to its own paragraph and not to the whole document.
            var pIndex = 0;

            // The loop ends when Find returns a negative index, meaning there are no more matches
            // from the current start position.
            while (pIndex >= 0)
            {
                pIndex = TTMLFormatting.Find(p.XElement, text, caseSensitive, pIndex);

                if (pIndex >= 0)
                {
                    var result = new SearchResult {
                        ParagraphId = p.Id,
                        Offset = pIndex,
                    };

                    results.Add(result);
                    // The next search starts one past this match's start, not after its end, so
                    // overlapping matches are each reported. Searching "aa" in "aaa" gives offsets
                    // 0 and 1.
                    pIndex++;
                }
            }
        }

        return results;
    }

    /// <summary>
    /// Works like FindInProgram but searches only the paragraph with the given id. It throws a
    /// HubException when either the program or the paragraph cannot be found.
    /// </summary>
    public async Task<List<SearchResult>> FindInParagraph(Guid projectId, Guid programId, ParagraphId paragraphId, string text, bool caseSensitive)
    {
        var program = await GetPersistenceProgram(programId);

        if (program is null)
        {
            throw new HubException("Program not found.");
        }

        var ttmlWrapper = new TtmlWrapper(program.Ttml);
        var paragraph = ttmlWrapper.GetParagraph(paragraphId);

        if (paragraph is null)
        {
            throw new HubException("Paragraph not found.");
        }

        var results = new List<SearchResult>();

        var pIndex = 0;

        while (pIndex >= 0)
        {
            // Uses the same start-position loop as FindInProgram, and each result is tagged with
            // the requested paragraphId.
            pIndex = TTMLFormatting.Find(paragraph, text, caseSensitive, pIndex);

            if (pIndex >= 0)
            {
                var result = new SearchResult {
                    ParagraphId = paragraphId,
                    Offset = pIndex,
                };

                results.Add(result);
                pIndex++;
            }
        }

        return results;
    }

    /// <summary>
    /// Needs the ExtractCaptions permission rather than the export permission that the export calls
    /// check.
    /// </summary>
    public async Task<Result> Extract(Guid projectId, Guid programId, int channel, bool skipVideoData)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.ExtractCaptions))
        {
            return new NotAuthorized();
        }

        // Only queues the operation. The returned Result says whether it was created, and progress
        // is followed through the connection id passed here.
        return await _longRunningOperationsGateway.CreateExtractEmbeddedCaptionsOperation(projectId, programId,
            channel, skipVideoData, demoMode, Context.ConnectionId);
    }

    /// <summary>
    /// Each export call from here on checks RunExportOperations and forwards its arguments in the
    /// gateway's parameter order, adding demoMode and the connection id at the end.
    /// </summary>
    public async Task<Result> ExportCaption(Guid projectId, Guid[] programIds, string format, double framerate,
        bool dropFrame, string fileName, string exportLocationId, string options, string? workflowSettings = null)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
        {
            return new NotAuthorized();
        }

        return await _longRunningOperationsGateway.CreateExportCaptionFileOperation(projectId, programIds, format,
            framerate, dropFrame, fileName, exportLocationId, options, workflowSettings, demoMode, Context.ConnectionId);
    }

    public async Task<Result> ExportSubtitle(Guid projectId, Guid[] programIds, string format, string fileName,
        string exportLocationId, string? workflowSettings = null)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
        {
            return new NotAuthorized();
        }

        return await _longRunningOperationsGateway.CreateExportSubtitleFileOperation(projectId, programIds, format,
            fileName, exportLocationId, workflowSettings, demoMode, Context.ConnectionId);
    }

    public async Task<Result> ExportAvid(Guid projectId, Guid[] programIds, double framerate, bool dropFrame,
        double offset, string fileName, string xdsSettings, string channelSettings, string exportLocationId,
        string? workflowSettings = null)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
        {
            return new NotAuthorized();
        }

        return await _longRunningOperationsGateway.CreateExportAvidOperation(projectId, programIds, framerate,
            dropFrame, offset, fileName, exportLocationId, xdsSettings, channelSettings, workflowSettings, demoMode, Context.ConnectionId);
    }

    public async Task<Result> ExportMcc(Guid projectId, Guid[] programIds, double framerate, bool dropFrame,
        double offset, string fileName, string xdsSettings, string channelSettings, string exportLocationId, string? workflowSettings = null)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
        {
            return new NotAuthorized();
        }

        return await _longRunningOperationsGateway.CreateExportMccOperation(
            projectId, programIds, framerate, dropFrame, offset, fileName, exportLocationId, xdsSettings,
            channelSettings, workflowSettings, demoMode, Context.ConnectionId);
    }

    /// <summary>
    /// Unlike the other export calls, workflowSettings is required here, so the client must always
    /// send a value.
    /// </summary>
    public async Task<Result> ExportTtml(Guid projectId, Guid[] programIds, int profile, int timeFormate,
        bool setFramerat, double framerate, bool setAspectRatio, int arNumerator, int arDenominator, string[] language,
        string fileName, string extension, string exportLocationId, string workflowSettings, bool allowOverlaps)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
        {
            return new NotAuthorized();
        }

        return await _longRunningOperationsGateway.CreateExportTtmlOperation(projectId, programIds, profile, timeFormate,
            setFramerat, framerate, setAspectRatio, arNumerator, arDenominator, language, fileName, extension, exportLocationId, workflowSettings, allowOverlaps, demoMode, Context.ConnectionId);
    }

    public async Task<Result> ExportVideo(Guid projectId, Guid[] programIds, double framerate, int width, int height,
        double offset, string fileName, string exportLocationId, string? workflowSettings = null)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
        {
            return new NotAuthorized();
        }

        // The call is named ExportVideo, but it creates a subtitle overlay operation with the
        // given frame size and offset.
        return await _longRunningOperationsGateway.CreateExportSubtitleOverlayOperation(projectId, programIds, framerate,
            width, height, offset, fileName, exportLocationId, workflowSettings, demoMode, Context.ConnectionId);
    }

    /// <summary>
    /// The video argument is resolved to a physical path before the operation is queued, while
    /// fileName and exportLocationId are forwarded unchanged.
    /// </summary>
    public async Task<Result> Embed(
        Guid projectId,
        Guid[] programIds,
        string video,
        string format,
        string type,
        double offset,
        bool dropFrame,
        string settings,
        string xdsSettings,
        string fileName,
        string exportLocationId,
        string? workflowSettings = null)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
        {
            return new NotAuthorized();
        }

        // ResolvePath runs here, inside the hub call, so the operation receives the resolved path
        // and not the client's value.
        return await _longRunningOperationsGateway.CreateExportEmbedCCOperation(
            projectId,
            programIds,
            _physicalPathResolver.ResolvePath(video),
            format,
            type,
            offset,
            dropFrame,
            settings,
            xdsSettings,
            fileName,
            exportLocationId,
            workflowSettings,
            demoMode,
            Context.ConnectionId);
    }

    /// <summary>
    /// Follows the same pattern as Embed: the video path is resolved before it is passed to the
    /// teletext export.
    /// </summary>
    public async Task<Result> Teletext(
        Guid projectId,
        Guid[] programIds,
        string video,
        double offset,
        bool dropFrame,
        string settings,
        string fileName,
        string exportLocationId,
        string? workflowSettings = null)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
        {
            return new NotAuthorized();
        }

        return await _longRunningOperationsGateway.CreateExportTeletextOperation(
            projectId,
            programIds,
            _physicalPathResolver.ResolvePath(video),
            offset,
            dropFrame,
            settings,
            fileName,
            exportLocationId,
            workflowSettings,
            demoMode,
            Context.ConnectionId);
    }

    /// <summary>
    /// Identical to Teletext except that it creates the DVB teletext operation.
    /// </summary>
    public async Task<Result> DvbTeletext(
        Guid projectId,
        Guid[] programIds,
        string video,
        double offset,
        bool dropFrame,
        string settings,
        string fileName,
        string exportLocationId,
        string? workflowSettings = null)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
        {
            return new NotAuthorized();
        }

        return await _longRunningOperationsGateway.CreateExportDvbTeletextOperation(
            projectId,
            programIds,
            _physicalPathResolver.ResolvePath(video),
            offset,
            dropFrame,
            settings,
            fileName,
            exportLocationId,
            workflowSettings,
            demoMode,
            Context.ConnectionId);
    }

    /// <summary>
    /// sourceVideo is resolved to a physical path, and the other encoding settings are passed
    /// through as given.
    /// </summary>
    public async Task<Result> BurnIn(Guid projectId, Guid[] programIds, string sourceVideo, int width, int height, string format,
        int bitrate, double offset, string fileName, string exportLocationId, string? workflowSettings = null)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.RunExportOperations))
        {
            return new NotAuthorized();
        }

        return await _longRunningOperationsGateway.CreateExportSubtitleBurnInOperation(projectId, programIds,
            _physicalPathResolver.ResolvePath(sourceVideo), width, height, format, bitrate, offset, fileName, exportLocationId, workflowSettings, demoMode, Context.ConnectionId);
    }

    /// <summary>
    /// Speech-to-text, auto time stamp and local speech-to-text all check the RunSttAtsOperations
    /// permission.
    /// </summary>
    public async Task<Result> SpeechToText(Guid projectId, Guid programId, int[] selectedChannels, int trackNumber, bool isOffsetted)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.RunSttAtsOperations))
        {
            return new NotAuthorized();
        }

        // In the slots where AutoTimeStamp passes selected caption ids and a language, this call
        // passes null and an empty string. Unlike the export calls, it does not pass demoMode.
        return await _longRunningOperationsGateway.CreateSpeechToTextOperation(projectId, programId, selectedChannels,
            trackNumber, null, string.Empty, isOffsetted, Context.ConnectionId);
    }

    public async Task<Result> AutoTimeStamp(Guid projectId, Guid programId, int[] selectedChannels, int trackNumber, ParagraphId[] selectedCaptionIds, string language, bool isOffsetted)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.RunSttAtsOperations))
        {
            return new NotAuthorized();
        }

        return await _longRunningOperationsGateway.CreateAutoTimeStampOperation(projectId, programId, selectedChannels,
            trackNumber, selectedCaptionIds, language, isOffsetted, Context.ConnectionId);
    }

    /// <summary>
    /// Passes every transcription option through to the gateway, including the optional mark-in and
    /// mark-out times and the normalization and profanity settings. demoMode goes third, not near
    /// the end.
    /// </summary>
    public async Task<Result> LocalSpeechToText(Guid projectId, Guid programId, int[] selectedChannels, int trackNumber, ParagraphId[] selectedCaptionIds, string language, bool isOffsetted, string model, bool translate, string prompt, bool refineTiming, double? markInTime, double? markOutTime, string? normalizeMusic, NormalizeNonVerbal? normalizeNonVerbal, DiarizationOptions diarization, ProfanityWordList? profanityFilter)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.RunSttAtsOperations))
        {
            return new NotAuthorized();
        }

        return await _longRunningOperationsGateway.CreateLocalSpeechToTextOperation(projectId, programId, demoMode,
            selectedChannels, trackNumber, selectedCaptionIds, language, model, translate, prompt, refineTiming,
            isOffsetted, markInTime, markOutTime,
            normalizeMusic,
            normalizeNonVerbal, diarization, profanityFilter, Context.ConnectionId);
    }

    /// <summary>
    /// Lists operations through the gateway with no permission check.
    /// </summary>
    public IEnumerable<OperationDto> GetAllOperations()
    {
        return _longRunningOperationsGateway.GetAllOperations();
    }

    public async Task<Result> DeleteOperationResult(string operationId, string projectId)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.DeleteExportResults))
        {
            return new NotAuthorized();
        }

        // Guid.Parse throws a FormatException on malformed ids, so bad input surfaces as a hub
        // error and not as a Result.
        return await _longRunningOperationsGateway.DeleteOperationResult(Guid.Parse(operationId), Guid.Parse(projectId));
    }

    public async Task<Result> CancelOperation(string operationId)
    {
        // Cancelling checks the same DeleteExportResults permission as deleting a result.
        if (!_userAuthenticator.CanPerformAction(ActionType.DeleteExportResults))
        {
            return new NotAuthorized();
        }

        return await _longRunningOperationsGateway.CancelOperation(Guid.Parse(operationId));
    }

    public async Task SubscribeToProgramUpdates(Guid projectId, Guid programId)
    {
        // The group name has to match the one the edit calls broadcast to, or this connection will
        // not receive their validation batches.
        await Groups.AddToGroupAsync(Context.ConnectionId, $"program-updates-{projectId}-{programId}");
    }

    public async Task UnsubscribeFromProgramUpdates(Guid projectId, Guid programId)
    {
        await Groups.RemoveFromGroupAsync(Context.ConnectionId, $"program-updates-{projectId}-{programId}");
    }

    public async Task<Result> AddParagraph(Guid projectId, Guid programId, ParagraphId paragraphId,
        string paragraphTtml)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
        {
            return new NotAuthorized();
        }

        // The lock is checked before BeginEdit, so a locked program is never loaded or changed.
        if (IsLockedByDraftResults(programId))
        {
            return new Locked("This program is read-only until the transcription running on it finishes.");
        }

        // BeginEdit supplies the TTML to change and the old TTML. CompleteEdit needs the old TTML
        // to record the AddCaption undo step.
        var (project, program, ttml, oldTtml) = await BeginEdit(projectId, programId);

        // AddParagraph places the paragraph without looking at its begin time. InsertParagraph is
        // the call that positions by time.
        ttml.AddParagraph(paragraphId, paragraphTtml);

        await CompleteEdit(UndoRedoOperationKind.AddCaption, project, program, oldTtml);

        // Validate just the new paragraph
        var validationErrors = TtmlValidation.ValidateSimilar(paragraphId, ttml, project.Configuration);

        // Chunk(500) splits the errors into messages of at most 500. With 1,200 errors the group
        // gets three messages of 500, 500 and 200, and with no errors it gets none.
        foreach (var chunk in validationErrors.Chunk(500))
        {
            await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}")
                .NotifyCaptionBatchValidated(chunk);
        }

        return new Success();
    }

    /// <summary>
    /// Inserts a paragraph at a position chosen by its begin time, or before a given paragraph when
    /// it has no begin time.
    /// </summary>
    public async Task<Result> InsertParagraph(Guid projectId, Guid programId, ParagraphId paragraphId,
        string paragraphTtml, ParagraphId? beforeParagraphId)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
        {
            return new NotAuthorized();
        }

        if (IsLockedByDraftResults(programId))
        {
            return new Locked("This program is read-only until the transcription running on it finishes.");
        }

        var (project, program, ttml, oldTtml) = await BeginEdit(projectId, programId);

        PElementWrapper? beforeParagraph = null;

        // The paragraph is parsed up front so its begin time can be read before it is placed.
        // PreserveWhitespace keeps the spacing inside the caption text.
        var newParagraph = new PElementWrapper(XElement.Parse(paragraphTtml, LoadOptions.PreserveWhitespace), paragraphId);

        if (newParagraph.Begin != null)
        {
            // Get the location within the existing paragraphs with the begin time directly after the new one
            beforeParagraph = ttml.GetParagraphBefore(newParagraph);
        }
        else if (beforeParagraphId != null)
        {
            // Insert it before the specified paragraph so the user can move it to where they need it
            beforeParagraph = ttml.GetParagraphWrapper(beforeParagraphId);
        }

        if (beforeParagraph == null)
        {
            // New paragraph is after all other paragraphs
            ttml.AddParagraph(paragraphId, paragraphTtml);
        }
        else
        {
            // Add the paragraph at the begin time location, as determined above
            ttml.InsertParagraphBefore(beforeParagraph, newParagraph);
        }

        // Validation runs only after CompleteEdit, so the errors describe the state that has been
        // saved.
        await CompleteEdit(UndoRedoOperationKind.AddCaption, project, program, oldTtml);

        // Validate the new paragraph together with similar ones it may affect
        var validationErrors = TtmlValidation.ValidateSimilar(paragraphId, ttml, project.Configuration);

        foreach (var chunk in validationErrors.Chunk(500))
        {
            await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}")
                .NotifyCaptionBatchValidated(chunk);
        }

        return new Success();
    }

    /// <summary>
    /// Reorders the given paragraphs and then revalidates the whole document.
    /// </summary>
    public async Task<Result> SortParagraphs(Guid projectId, Guid programId, IReadOnlyCollection<ParagraphId> paragraphs)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
        {
            return new NotAuthorized();
        }

        if (IsLockedByDraftResults(programId))
        {
            return new Locked("This program is read-only until the transcription running on it finishes.");
        }

        var (project, program, ttml, oldTtml) = await BeginEdit(projectId, programId);

        // The sort is awaited before CompleteEdit so that the saved TTML and the undo step reflect
        // the new order.
        await ttml.SortSelectedParagraphs(paragraphs);

        await CompleteEdit(UndoRedoOperationKind.Sort, project, program, oldTtml);

        // Validate all paragraphs since the re-ordering may affect their validity.
        var validationErrors = TtmlValidation.ValidateAll(ttml, project.Configuration, false, false);

        foreach (var chunk in validationErrors.Chunk(500))
        {
            await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}")
                .NotifyCaptionBatchValidated(chunk);
        }

        return new Success();
    }

    private async Task<Project> GetPersistenceProject(Guid projectId)
    {
        // FirstAsync throws an InvalidOperationException when no project has this id.
        return await _dbContext.Projects.AsQueryable().FirstAsync(p => p.Id == projectId);
    }

    private async Task<Program?> GetPersistenceProgram(Guid programId)
    {
        // Include loads the document's paragraphs along with the program. AsSplitQuery fetches
        // them in separate SQL queries instead of one joined query.
        return await _dbContext.Programs.AsQueryable()
            .Include(p => p.Document.Paragraphs)
            .AsSplitQuery()
            .FirstAsync(p => p.Id == programId);
    }

    /// <summary>
    /// If the patch is a proper diff then we send the patch along with the ttml.
    /// Otherwise we send the new ttml if there is one, or else the program as it stands.
    /// </summary>
    private async Task NotifyClient(Program program, string? patch, string? newTtml)
    {
        // "@@" is how a unified-diff hunk header begins. Any other patch text falls through to a
        // full update.
        if (patch != null && patch.StartsWith("@@"))
        {
            // When no new TTML is given, the program's stored Ttml is sent together with the
            // patch.
            await Clients.Group($"file-updates-{program.ProjectId}")
                .NotifyProgramPatched(new ProgramPatchDto(program.Id, newTtml ?? program.Ttml, patch));
        }
        else if (newTtml != null)
        {
            // Without a usable patch, the whole program is sent, built with the new TTML.
            await Clients.Group($"file-updates-{program.ProjectId}")
                .NotifyProgramUpdated(ProgramDto.FromProgramAndTtml(program, newTtml));
        }
        else
        {
            // With neither a patch nor new TTML, the program is sent as it currently stands.
            await Clients.Group($"file-updates-{program.ProjectId}")
                .NotifyProgramUpdated(ProgramDto.FromProgram(program));
        }
    }

    private async Task Update(Project project, Program program, string? patch = null, string? newTtml = null)
    {
        // The timestamp is set before saving so that it is stored in the same save as the edit.
        project.Updated = DateTime.UtcNow;
        await _dbContext.SaveChangesRetryAsync(_logger);
        // Clients are notified only after SaveChangesRetryAsync returns, so they never hear about
        // a change that failed to save.
        await NotifyClient(program, patch, newTtml);
    }
}

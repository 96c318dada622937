/*
 * Carries out the speaker, spelling, text-to-speech and validation requests that clients call on a
 * program's captions. Each editing method first checks the EditCaptions permission and the
 * draft-transcription lock. It then gets the project, program, TTML and savepoint from BeginEdit
 * and runs a SpeakerEditor operation. When the editor reports a change, the method rewraps the
 * changed paragraphs and passes the savepoint to CompleteEdit. It then validates only those
 * paragraphs and sends the results to everyone in the program's group. The read-only methods load
 * the stored TTML themselves and answer only the caller.
 */
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.Profanity;
using Obratia.Stanza.Controllers;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.Ttml;
using Obratia.Stanza.UndoRedo;
using Obratia.Stanza.TimedTextSpeech;
using Obratia.Stanza.Validation;

namespace Obratia.Stanza.SignalR
{
    public partial class ProjectHub: Hub<IUpdatesClient>
    {
        /// <summary>
        /// Renames, recolours or merges speakers in one step. Every edit is checked before any edit
        /// is handed to the editor, so the first invalid edit returns an error and none of the
        /// batch is applied.
        /// </summary>
        public async Task<Result> ApplySpeakerEdits(Guid projectId, Guid programId, IReadOnlyCollection<SpeakerEdit> edits, bool applySpeakerColorsToText)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
            {
                return new NotAuthorized();
            }
            if (IsLockedByDraftResults(programId))
            {
                return new Locked("This program is read-only until the transcription running on it finishes.");
            }
            // A null or empty batch returns Success before anything is loaded.
            if (edits == null || edits.Count == 0)
            {
                return new Success();
            }

            var (project, program, ttml, savepoint) = await BeginEdit(projectId, programId);
            foreach (var edit in edits)
            {
                // Each speaker referenced by an edit must exist in the target program.
                if (string.IsNullOrEmpty(edit?.SpeakerId) || ttml.Agent(edit.SpeakerId) == null)
                {
                    // A null edit ends up here with an empty id, because both null-conditional
                    // lookups fall back to an empty string.
                    return new NotFound<SpeakerEditor>(edit?.SpeakerId ?? string.Empty);
                }
                // An edit with a merge target does not need a name. Any other edit must carry a
                // name that has at least one non-whitespace character. For example, MergeIntoId ""
                // with Name "  " returns InvalidCommand.
                if (!string.IsNullOrEmpty(edit.MergeIntoId))
                {
                    if (ttml.Agent(edit.MergeIntoId) == null)
                    {
                        return new NotFound<SpeakerEditor>(edit.MergeIntoId);
                    }
                }
                else if (string.IsNullOrWhiteSpace(edit.Name))
                {
                    return new InvalidCommand("A speaker needs a name.");
                }
            }

            var editor = new SpeakerEditor(ttml, applySpeakerColorsToText);
            // A false result means the edits changed nothing, so nothing is rewrapped, saved or
            // broadcast.
            if (!editor.ApplyEdits(edits))
            {
                return new Success();
            }

            // Rewrapping runs before CompleteEdit, so the rewrapped lines are what gets committed.
            // Validation runs afterwards, so it sees the final line breaks.
            Rewrap(editor, project);
            await CompleteEdit(UndoRedoOperationKind.EditSpeakers, project, program, savepoint);
            await BroadcastValidations(program, Revalidate(editor, ttml, project));
            return new Success();
        }

        /// <summary>
        /// Only a non-empty speaker id has to exist. A null or empty id is passed to the editor
        /// unchanged.
        /// </summary>
        public async Task<Result> SetParagraphSpeaker(Guid projectId, Guid programId, IReadOnlyCollection<ParagraphId> paragraphIds, string? speakerId, bool applySpeakerColorsToText)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
            {
                return new NotAuthorized();
            }
            if (IsLockedByDraftResults(programId))
            {
                return new Locked("This program is read-only until the transcription running on it finishes.");
            }

            var (project, program, ttml, savepoint) = await BeginEdit(projectId, programId);
            if (!string.IsNullOrEmpty(speakerId) && ttml.Agent(speakerId) == null)
            {
                return new NotFound<SpeakerEditor>(speakerId);
            }

            var editor = new SpeakerEditor(ttml, applySpeakerColorsToText);
            if (!editor.SetParagraphSpeaker(paragraphIds, speakerId))
            {
                return new Success();
            }
            Rewrap(editor, project);
            await CompleteEdit(UndoRedoOperationKind.SetSpeaker, project, program, savepoint);
            await BroadcastValidations(program, Revalidate(editor, ttml, project));
            return new Success();
        }

        /// <summary>
        /// The editor is always built with colour application on. No rewrap or revalidation follows
        /// here; only the colour change is committed.
        /// </summary>
        public async Task<Result> SetSpeakerColors(Guid projectId, Guid programId, IReadOnlyCollection<ParagraphId> paragraphIds, bool apply)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
            {
                return new NotAuthorized();
            }
            if (IsLockedByDraftResults(programId))
            {
                return new Locked("This program is read-only until the transcription running on it finishes.");
            }

            var (project, program, ttml, savepoint) = await BeginEdit(projectId, programId);
            var editor = new SpeakerEditor(ttml, true);
            if (!editor.SetSpeakerColors(paragraphIds, apply))
            {
                return new Success();
            }
            await CompleteEdit(UndoRedoOperationKind.SetSpeakerColors, project, program, savepoint);
            return new Success();
        }

        /// <summary>
        /// The template is not checked here; the editor's return value alone decides whether
        /// anything is committed. Passing true for updateExisting can change existing markers,
        /// which is why the changed paragraphs are rewrapped and revalidated.
        /// </summary>
        public async Task<Result> SetSpeakerMarkerFormat(Guid projectId, Guid programId, string markerTemplate, bool updateExisting)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
            {
                return new NotAuthorized();
            }
            if (IsLockedByDraftResults(programId))
            {
                return new Locked("This program is read-only until the transcription running on it finishes.");
            }

            var (project, program, ttml, savepoint) = await BeginEdit(projectId, programId);
            var editor = new SpeakerEditor(ttml, true);
            if (!editor.SetMarkerFormat(markerTemplate, updateExisting))
            {
                return new Success();
            }
            Rewrap(editor, project);
            await CompleteEdit(UndoRedoOperationKind.SetSpeakerMarkerFormat, project, program, savepoint);
            await BroadcastValidations(program, Revalidate(editor, ttml, project));
            return new Success();
        }

        /// <summary>
        /// Turns speaker-change markers on or off for the given paragraphs. It follows the same
        /// rewrap, commit and revalidate order as the other text-changing edits.
        /// </summary>
        public async Task<Result> ToggleSpeakerChangeMarkers(Guid projectId, Guid programId, IReadOnlyCollection<ParagraphId> paragraphIds, bool enable, bool applySpeakerColorsToText)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
            {
                return new NotAuthorized();
            }
            if (IsLockedByDraftResults(programId))
            {
                return new Locked("This program is read-only until the transcription running on it finishes.");
            }

            var (project, program, ttml, savepoint) = await BeginEdit(projectId, programId);

            var editor = new SpeakerEditor(ttml, applySpeakerColorsToText);
            if (!editor.ToggleMarkers(paragraphIds, enable))
            {
                return new Success();
            }
            Rewrap(editor, project);
            await CompleteEdit(UndoRedoOperationKind.SetSpeakerMarkers, project, program, savepoint);
            await BroadcastValidations(program, Revalidate(editor, ttml, project));
            return new Success();
        }

        /// <summary>
        /// Rewraps only the paragraphs the editor recorded as changed, using the project's
        /// configured maximum line length and line count.
        /// </summary>
        private static void Rewrap(SpeakerEditor editor, Project project)
            => editor.RewrapChanged(project.Configuration.MaxLineLength, project.Configuration.MaxLineCount);

        /// <summary>
        /// Validates only the editor's changed paragraphs against the project configuration, not
        /// the whole program.
        /// </summary>
        private static IEnumerable<ValidationErrors> Revalidate(SpeakerEditor editor, TtmlWrapper ttml, Project project)
            => TtmlValidation.Validate(editor.ChangedParagraphs, ttml, project.Configuration);

        // Streams a set of validation batches to the clients in the program's group, chunked
        // the same way as the rest of the caption validations in this hub.
        private async Task BroadcastValidations(Program program, IEnumerable<ValidationErrors> validations)
        {
            // Chunk yields arrays of at most 500 results. For example, 1,201 results go out as
            // three messages of 500, 500 and 201.
            foreach (var batch in validations.Chunk(500))
            {
                await Clients.Groups($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(batch);
            }
        }

        /// <summary>
        /// Starts at paragraphId and includes that paragraph, then walks forward, or backward when
        /// reverse is set. Each paragraph's plain text is checked one at a time, and the id of the
        /// first paragraph that fails is returned. The method returns null if no later paragraph
        /// fails or if paragraphId is not found, since nothing is checked before the match.
        /// </summary>
        public async Task<ParagraphId?> NextSpellingError(Guid projectId, Guid programId, ParagraphId paragraphId, string language, string user, bool reverse)
        {
            var program = await GetPersistenceProgram(programId);
            if (program is null)
            {
                throw new HubException("Program not found.");
            }

            var ttml = new TtmlWrapper(program.Ttml);
            var paragraphToCheck = ttml.ParagraphWrappers;
            if (reverse)
            {
                // Reversing the order makes the same loop search toward the start of the program
                // for the previous error.
                paragraphToCheck = paragraphToCheck.Reverse();
            }

            var found = false;
            foreach (var paragraph in paragraphToCheck)
            {
                if (!found && paragraph.Id == paragraphId)
                {
                    found = true;
                }
                if (found)
                {
                    var isSpellingCorrect = await _checker.CheckAll(language, user, programId.ToString(), TTMLFormatting.GetPlainText(paragraph.XElement));
                    if (!isSpellingCorrect)
                    {
                        return paragraph.Id;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// This group of text-to-speech members passes each call straight to the timed-text-speech
        /// operations object and keeps no state in the hub.
        /// </summary>
        public async Task<IEnumerable<TtsProject>> GetTtsProjects()
        {
            var ttsProjects = await _timedTextSpeechOperations.GetTtsProjects("", "", "");
            return ttsProjects;
        }

        public async Task<bool> TtsLogin(string username, string password)
        {
            var loginSuccessful = await _timedTextSpeechOperations.TtsLogin(username, password);
            return loginSuccessful;
        }

        public bool IsUserLogged()
        {
            return _timedTextSpeechOperations.IsUserLogged();
        }

        public string GetCurrentTtsProject()
        {
            return _timedTextSpeechOperations.GetCurrentTtsProject();
        }

        public void TtsLogout()
        {
            _timedTextSpeechOperations.TtsLogout();
        }

        public void SetTtsProject(string projectId)
        {
            _timedTextSpeechOperations.SaveTtsProjectId(projectId);
        }

        /// <summary>
        /// Validates the whole program and sends the results only to the caller, in the same
        /// 500-item chunks. FirstAsync throws if the project id does not exist.
        /// </summary>
        public async Task ValidateProgram(Guid projectId, Guid programId)
        {
            var project = await _dbContext.Projects.AsQueryable()
                .FirstAsync(p => p.Id == projectId);
            var program = await GetPersistenceProgram(programId);
            var ttml = new TtmlWrapper(program.Ttml){ProgramId = program.Id};
            var validations = TtmlValidation.ValidateAll(ttml, project.Configuration, false, false);
            foreach (var batch in validations.Chunk(500))
            {
                await Clients.Caller.NotifyCaptionBatchValidated(batch);
            }
        }

        /// <summary>Returns an array of caption display rows where errors were detected.</summary>
        /// <param name="projectId" />
        /// <param name="programId" />
        /// <param name="errorsOnly">Return only validation error types.  For the Final Check.</param>
        public async Task<int[]> FinalCheckProgram(Guid projectId, Guid programId, bool errorsOnly, bool allowOverlaps)
        {
            var project = await _dbContext.Projects.AsQueryable()
                .FirstAsync(p => p.Id == projectId);
            var program = await GetPersistenceProgram(programId);
            var ttml = new TtmlWrapper(program.Ttml){ProgramId = program.Id};
            var validations = TtmlValidation.ValidateAll(ttml, project.Configuration, true, allowOverlaps);
            foreach (var validation in validations.Chunk(500))
            {
                await Clients.Caller.NotifyCaptionBatchValidated(validation);
            }

            // By default the rows cover every result, including the lower-level entries that the
            // errorsOnly filter below would remove.
            var notifications = validations.ToList();
            if (errorsOnly)
            {
                notifications = new List<ValidationErrors>();
                // The filter copies only Error-level entries into fresh ValidationErrors objects
                // and drops any caption left with none.
                foreach (var errors in validations)
                {
                    var validation = new ValidationErrors(errors.CaptionId);
                    foreach (var error in errors.Errors)
                    {
                        if (error.Level == ValidationErrorLevel.Error)
                        {
                            validation.Errors.Add(error);
                        }
                    }
                    if (validation.Errors.Any())
                    {
                        notifications.Add(validation);
                    }
                }
            }

            if (notifications.Any())
            {
                var rows = new Dictionary<ParagraphId, int>();
                var row = 0;
                foreach (var paragraph in ttml.ParagraphWrappers)
                {
                    // TryAdd keeps the first row for a repeated paragraph id instead of throwing.
                    // The row counter still advances for the repeat.
                    rows.TryAdd(paragraph.Id, ++row);
                }

                // The indexer throws if a result's CaptionId does not match any paragraph in this
                // TTML.
                return notifications.Select(error => rows[error.CaptionId]).ToArray();
            }

            return null;
        }
    }
}

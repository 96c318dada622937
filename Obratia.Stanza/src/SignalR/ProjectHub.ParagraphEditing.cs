/*
 * Handles the SignalR caption-editing calls on a program's TTML: undo/redo, single and batch
 * paragraph edits, removal, copy/cut/paste and splitting. Most editing methods first check the
 * EditCaptions permission and the draft-transcription lock, then follow one path. BeginEdit loads
 * the project and program and wraps the TTML. The wrapper is changed, and CompleteEdit records an
 * undo operation from the old and new TTML and calls Update. Validation results then go to the
 * "program-updates-{projectId}-{programId}" group in batches of at most 500. BatchUpdateParagraph
 * can spread one edit over several calls, and those calls must arrive in order from the first
 * chunk to the final one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using WeCantSpell.Hunspell;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Data.Sqlite;
using Obratia.Stanza.Ttml;
using Obratia.Stanza.UndoRedo;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.Validation;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

using System.Net.Http;
using Obratia.Stanza.SignalR.Dto;
using System.Diagnostics.CodeAnalysis;
using Obratia.Stanza;
using Obratia.Stanza.Authentication;

namespace Obratia.Stanza.SignalR
{
    public partial class ProjectHub : Hub<IUpdatesClient>
    {
        /// <summary>
        /// Undo lets the undo provider change the program, then calls Update without an undo
        /// operation or TTML string. It revalidates every caption, because an undo can touch any
        /// paragraph, not just the last one edited.
        /// </summary>
        public async Task<Result> Undo(Guid projectId, Guid programId)
        {
            // The permission check comes before the lock check, so an unauthorized caller gets
            // NotAuthorized even on a locked program. Both come back as Result values rather than
            // exceptions.
            if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
            {
                return new NotAuthorized();
            }
            if (IsLockedByDraftResults(programId))
            {
                return new Locked("This program is read-only until the transcription running on it finishes.");
            }
            var project = await GetPersistenceProject(projectId);
            var program = await GetPersistenceProgram(programId);
            await undoRedoProvider.Undo(program);
            await this.Update(project, program, null, null);

            // Validate all
            var ttml = new TtmlWrapper(program.Ttml) { ProgramId = program.Id };
            // ValidateAll can return many errors. Chunk(500) splits them into batches, so 1,203
            // errors go out as three messages of 500, 500 and 203.
            var allErrors = TtmlValidation.ValidateAll(ttml, project.Configuration, false, false);
            foreach (var validationErrors in allErrors.Chunk(500))
            {
                await this.Clients.Groups($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(validationErrors);
            }

            return new Success();
        }
        /// <summary>
        /// Redo works like Undo, but the provider steps forward instead of back. All captions are
        /// then revalidated and sent in batches.
        /// </summary>
        public async Task<Result> Redo(Guid projectId, Guid programId)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
            {
                return new NotAuthorized();
            }
            if (IsLockedByDraftResults(programId))
            {
                return new Locked("This program is read-only until the transcription running on it finishes.");
            }
            var project = await GetPersistenceProject(projectId);
            var program = await GetPersistenceProgram(programId);
            await undoRedoProvider.Redo(program);
            await this.Update(project, program, null, null);

            // Validate all
            var ttml = new TtmlWrapper(program.Ttml) { ProgramId = program.Id };
            var allErrors = TtmlValidation.ValidateAll(ttml, project.Configuration, false, false);
            foreach (var validationErrors in allErrors.Chunk(500))
            {
                await this.Clients.Groups($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(validationErrors);
            }

            return new Success();
        }
        /// <summary>
        /// CanUndoRedo only reads the undo provider's state for programId. It makes no permission
        /// or lock check and does not use projectId.
        /// </summary>
        public async Task<CanUndoRedo> CanUndoRedo(Guid projectId, Guid programId)
        {
            var result = await undoRedoProvider.AvailableUndoRedoOperations(programId);
            return result;
        }
        /// <summary>
        /// UpdateParagraph replaces one paragraph with client-supplied TTML, records an EditCaption
        /// undo step, and revalidates that paragraph's similar captions plus the ones it
        /// overlapped.
        /// </summary>
        public async Task<Result> UpdateParagraph(Guid projectId, Guid programId, ParagraphId paragraphId, string paragraphTtml)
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

            // Overlaps are collected before the edit. Captions that overlapped the old timing are
            // still revalidated if the new timing moves the paragraph away from them.
            var overlaps = TtmlValidation.GetOverlaps(paragraphId, ttml);

            ttml.UpdateParagraph(paragraphId, paragraphTtml);

            await CompleteEdit(UndoRedoOperationKind.EditCaption, project, program, oldTtml);

            // Validate similar and overlaps
            var similarErrors = TtmlValidation.ValidateSimilar(paragraphId, ttml, project.Configuration);
            // Concat is lazy, so both validations run only when the Chunk loop enumerates them,
            // which is after CompleteEdit has stored the edit.
            similarErrors = similarErrors.Concat(TtmlValidation.Validate(overlaps, ttml, project.Configuration));
            foreach (var validationErrors in similarErrors.Chunk(500))
            {
                await this.Clients.Groups($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(validationErrors);
            }

            return new Success();
        }

        /// <summary>
        /// DragCaptionAndUpdateProgram applies the program update first, through the method that
        /// skips its own authorization, which relies on the check above. If reuseRegion is true,
        /// the program result is returned directly and the paragraph is not touched.
        /// </summary>
        public async Task<Result> DragCaptionAndUpdateProgram(Guid projectId, Guid programId, ParagraphId paragraphId, string paragraphTtml, ProgramDto programDto, bool reuseRegion)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
            {
                return new NotAuthorized();
            }
            if (IsLockedByDraftResults(programId))
            {
                return new Locked("This program is read-only until the transcription running on it finishes.");
            }
            var updateProgramResult = await UpdateProgramWithoutAuthorization(programDto);

            if (reuseRegion)
            {
                // No change to caption regions - just send back the /updatePrograms result
                return updateProgramResult;
            }

            // UpdateParagraph runs its own permission and lock checks again and records a separate
            // EditCaption undo step.
            var updateParagraphResult = await UpdateParagraph(projectId, programId, paragraphId, paragraphTtml);

            if (updateProgramResult is Success && updateParagraphResult is Success)
            {
                return updateProgramResult;
            }
            else
            {
                // The program update above is not reverted here, so a Failure can follow a program
                // change that was already applied.
                return new Failure("Couldn't drag caption");
            }
        }

        /// <summary>
        /// RemoveParagraph deletes one paragraph and then revalidates only the captions that
        /// overlapped it. The removed paragraph itself gets no validation message.
        /// </summary>
        public async Task<Result> RemoveParagraph(Guid projectId, Guid programId, ParagraphId paragraphId)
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

            // Overlaps must be gathered while the paragraph still exists, because afterwards its
            // timing can no longer be looked up.
            var overlaps = TtmlValidation.GetOverlaps(paragraphId, ttml);

            await ttml.RemoveParagraph(paragraphId);
            await CompleteEdit(UndoRedoOperationKind.RemoveCaption, project, program, oldTtml);

            // Revalidate regions where there was overlapping captions
            var errors = TtmlValidation.Validate(overlaps, ttml, project.Configuration);
            foreach (var validationErrors in errors.Chunk(500))
            {
                await this.Clients.Groups($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(validationErrors);
            }

            return new Success();
        }

        /// <summary>
        /// BeginEdit keeps the program's TTML string from before any change as oldTtml. The wrapper
        /// is built on program.Document, and CompleteEdit later reads program.Ttml as the new
        /// state, so edits made through this wrapper must show up in program.Ttml.
        /// </summary>
        public async Task<(Project project, Program program, TtmlWrapper ttml, string oldTtml)> BeginEdit(Guid projectId, Guid programId)
        {
            var project = await GetPersistenceProject(projectId);
            var program = await GetPersistenceProgram(programId);
            var oldTtml = program.Ttml;
            var ttml = new TtmlWrapper(program.Document, oldTtml);

            return (project, program, ttml, oldTtml);
        }

        /// <summary>
        /// CompleteEdit asks the undo provider for an operation built from the old and new TTML
        /// first, then passes that operation and the new TTML to Update.
        /// </summary>
        public async Task CompleteEdit(UndoRedoOperationKind kind, Project project, Program program, string oldTtml)
        {
            var newTtml = program.Ttml;
            var undoRedoOperation = await undoRedoProvider.Update(kind, program, oldTtml, newTtml);
            await this.Update(project, program, undoRedoOperation, newTtml);
        }

        /// <summary>
        /// BatchUpdateParagraph applies a batch of paragraph updates, which may be split across
        /// calls. With three chunks, the flags arrive as (true,false), (false,false) and
        /// (false,true). Only the first call pushes the starting state, and only the last one
        /// closes the undo step and validates. The whole batch then undoes as one step.
        /// </summary>
        public async Task<Result> BatchUpdateParagraph(Guid projectId, Guid programId, bool firstChunk, bool finalChunk, IReadOnlyCollection<ParagraphUpdate> paragraphUpdates)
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

            if (firstChunk && finalChunk)
            {
                // One-chunk operation.  Do the edit then compute the undo data and notify clients
                ttml.BatchUpdateParagraph(paragraphUpdates);
                await CompleteEdit(UndoRedoOperationKind.BatchUpdate, project, program, oldTtml);
            }
            else
            {
                // Multi-chunk operation
                if (firstChunk)
                {
                    // On the first chunk oldTtml still holds the state from before the batch, so
                    // it becomes what a later undo returns to.
                    await undoRedoProvider.PushCurrentState(UndoRedoOperationKind.BatchUpdate, program, oldTtml);
                }
                ttml.BatchUpdateParagraph(paragraphUpdates);
                if (finalChunk)
                {
                    var newTtml = program.Ttml;
                    // UpdateLastState completes the state pushed by the first chunk with the final
                    // TTML. NotifyClient is used here instead of Update, and the save follows
                    // below.
                    var undoRedoOperation = await undoRedoProvider.UpdateLastState(UndoRedoOperationKind.BatchUpdate, program, newTtml);
                    await NotifyClient(program, undoRedoOperation, newTtml);
                }
                // Ensure all chunks communicate with the same EF DbContext objects.  Unfortunately the DB client doesn't guarantee this 
                // so treat this as an optimistic concurrecy exception and retry until it works, because it always eventually works
                // since each retry gets a new DbContext object to read data from the database
                await _dbContext.SaveChangesRetryAsync(_logger, "BatchUpdateParagraph");
            }

            // Validate all
            if (finalChunk)
            {
                // Validation waits for the final chunk, so clients are not sent errors for a
                // half-applied batch.
                var allErrors = TtmlValidation.ValidateAll(ttml, project.Configuration, false, false);
                foreach (var validationErrors in allErrors.Chunk(500))
                {
                    await this.Clients.Groups($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(validationErrors);
                }
            }

            return new Success();
        }

        /// <summary>
        /// BatchRemoveParagraph removes several paragraphs in one undo step. Unlike the clipboard
        /// paths, the removal here is given the database context and program id.
        /// </summary>
        public async Task<Result> BatchRemoveParagraph(Guid projectId, Guid programId, IReadOnlyCollection<ParagraphId> paragraphIds)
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

            // The overlaps of all the ids are collected before removal, while their timings are
            // still present.
            var overlaps = TtmlValidation.GetOverlaps(paragraphIds, ttml);

            await ttml.BatchRemoveParagraph(paragraphIds, _dbContext, program.Id);

            // Validate removed paragraphs as removed and the regions with the deleted captions
            await CompleteEdit(UndoRedoOperationKind.BatchRemove, project, program, oldTtml);
            // Each removed id gets a ValidationErrors built from the id alone. These are sent
            // before the overlap revalidation results.
            var errors = paragraphIds.Select(paragraphId =>
            {
                return new ValidationErrors(paragraphId);
            });
            errors = errors.Concat(TtmlValidation.Validate(overlaps, ttml, project.Configuration));

            foreach (var validationErrors in errors.Chunk(500))
            {
                await this.Clients.Groups($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(validationErrors);
            }

            return new Success();
        }

        /// <summary>
        /// CopyParagraphs does no permission or lock check and never calls CompleteEdit, so nothing
        /// is saved and no undo step is recorded. An empty selection returns an empty string
        /// without the clipboard prefix.
        /// </summary>
        public async Task<string> CopyParagraphs(Guid projectId, Guid programId, IReadOnlyCollection<ParagraphId> paragraphIds)
        {
            if (!paragraphIds.Any())
            {
                return "";
            }
            var (project, program, ttml, oldTtml) = await BeginEdit(projectId, programId);

            // Get ttml clipboard contents then snip it down to what the user wanted to copy
            var copy = new TtmlWrapper(oldTtml);
            // The edit wrapper is used only to list paragraph ids. The removal runs on the
            // separate copy built from the oldTtml string.
            var pElementWrappersNotSelected = ttml.ParagraphWrappers.Where(pw => !paragraphIds.Contains(pw.Id));
            await copy.BatchRemoveParagraph(pElementWrappersNotSelected.Select(pw => pw.Id), null, null);
            copy.RemoveUnusedRegionsAndStyles();
            // The STANZA_CLIPBOARD_ID prefix is what PasteParagraphs checks for before it accepts
            // clipboard data.
            return STANZA_CLIPBOARD_ID + copy.ToString();
        }

        /// <summary>
        /// CutParagraphs combines the copy steps with a batch removal, and returns the clipboard
        /// text as the payload of a CutCaption undo step. An empty selection returns an empty
        /// payload before anything is loaded.
        /// </summary>
        public async Task<Result> CutParagraphs(Guid projectId, Guid programId, IReadOnlyCollection<ParagraphId> paragraphIds)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
            {
                return new NotAuthorized();
            }
            if (IsLockedByDraftResults(programId))
            {
                return new Locked("This program is read-only until the transcription running on it finishes.");
            }
            if (!paragraphIds.Any())
            {
                return new SuccessWithPayload<string>("");
            }
            var (project, program, ttml, oldTtml) = await BeginEdit(projectId, programId);

            // Get ttml clipboard contents then snip it down to what the user wanted to copy
            var cut = new TtmlWrapper(oldTtml);

            var pElementWrappersNotSelected = ttml.ParagraphWrappers.Where(pw => !paragraphIds.Contains(pw.Id));
            await cut.BatchRemoveParagraph(pElementWrappersNotSelected.Select(pw => pw.Id), null, null);
            cut.RemoveUnusedRegionsAndStyles();

            // The removal happens only after the clipboard text is built, and it uses the database
            // context like BatchRemoveParagraph does.
            await ttml.BatchRemoveParagraph(paragraphIds, _dbContext, program.Id);
            await CompleteEdit(UndoRedoOperationKind.CutCaption, project, program, oldTtml);

            // Validate all
            var allErrors = TtmlValidation.ValidateAll(ttml, project.Configuration, false, false);
            foreach (var validationErrors in allErrors.Chunk(500))
            {
                await this.Clients.Groups($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(validationErrors);
            }

            return new SuccessWithPayload<string>(STANZA_CLIPBOARD_ID + cut.ToString());
        }

        /// <summary>
        /// PasteParagraphs accepts only text starting with STANZA_CLIPBOARD_ID. It merges the
        /// clipboard elements into the program, sorts the pasted paragraphs, and returns their ids.
        /// </summary>
        public async Task<Result> PasteParagraphs(Guid projectId, Guid programId, string pasteTtml)
        {
            if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
            {
                return new NotAuthorized();
            }
            if (IsLockedByDraftResults(programId))
            {
                return new Locked("This program is read-only until the transcription running on it finishes.");
            }
            if (!pasteTtml.StartsWith(STANZA_CLIPBOARD_ID))
            {
                return new Failure("invalid clipboard data");
            }
            var (project, program, ttml, oldTtml) = await BeginEdit(projectId, programId);
            IEnumerable<ParagraphId> updatedIds;
            try
            {
                // The range strips the prefix. If the prefix is n characters long, parsing starts
                // at index n.
                var clipboard = new TtmlWrapper(pasteTtml[STANZA_CLIPBOARD_ID.Length..]);
                updatedIds = ttml.UpdateElements(clipboard);
                await ttml.SortSelectedParagraphs(updatedIds);
            }
            catch (Exception e)
            {
                // An exception from parsing, merging or sorting becomes a Failure carrying its
                // message. CompleteEdit is not reached, so no undo step is recorded.
                return new Failure("Unable to paste: " + e.Message);
            }
            await CompleteEdit(UndoRedoOperationKind.PasteCaption, project, program, oldTtml);

            // Validate all
            var allErrors = TtmlValidation.ValidateAll(ttml, project.Configuration, false, false);
            foreach (var validationErrors in allErrors.Chunk(500))
            {
                await this.Clients.Groups($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(validationErrors);
            }

            // updatedIds is always assigned at this point, because the catch returns. The array
            // lists the paragraphs the paste changed or added.
            return new SuccessWithPayload<ParagraphId[]>(updatedIds?.ToArray());
        }

        /// <summary>
        /// SplitParagraph splits at the integer position splitAt and returns the new paragraph's
        /// id. If the split yields no id, it throws before CompleteEdit instead of returning a
        /// Failure.
        /// </summary>
        public async Task<Result> SplitParagraph(Guid projectId, Guid programId, ParagraphId paragraphId, int splitAt)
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

            var newParagraphId = ttml.SplitParagraph(paragraphId, splitAt);
            if (newParagraphId == null)
            {
                throw new Exception("Could not split paragraph");
            }
            await CompleteEdit(UndoRedoOperationKind.SplitCaption, project, program, oldTtml);

            // Validate single
            var errors = TtmlValidation.ValidateSingle(paragraphId, ttml, project.Configuration);
            await this.Clients.Groups($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionValidated(errors);

            return new SuccessWithPayload<ParagraphId>(newParagraphId.Value);
        }

        /// <summary>
        /// SplitParagraphAtTime splits at a time value. If no new paragraph comes back, it returns
        /// a Failure instead of throwing, and no undo step is recorded.
        /// </summary>
        public async Task<Result> SplitParagraphAtTime(Guid projectId, Guid programId, ParagraphId paragraphId, double splitTime)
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

            var newParagraphId = ttml.SplitParagraphAtTime(paragraphId, splitTime);
            if (newParagraphId == null)
            {
                return new Failure("Could not split the caption at that time");
            }
            await CompleteEdit(UndoRedoOperationKind.SplitCaption, project, program, oldTtml);

            // Validate similar
            var errors = TtmlValidation.ValidateSimilar(new ParagraphId[] { paragraphId, newParagraphId.Value }, ttml, project.Configuration);
            foreach (var validationErrors in errors.Chunk(500))
            {
                await this.Clients.Groups($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(validationErrors);
            }

            return new SuccessWithPayload<ParagraphId>(newParagraphId.Value);
        }
    }
}

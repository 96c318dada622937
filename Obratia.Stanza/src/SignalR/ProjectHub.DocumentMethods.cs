/*
 * Applies and previews profanity substitutions on a program's captions. ApplyProfanitySubstitutes
 * checks permission and the transcription lock, then compiles the word list. It returns early on
 * compile errors or when the filter has nothing to substitute. Otherwise it opens an edit,
 * rewrites the chosen paragraphs and completes the edit as a ProfanitySubstitutes undo step. It
 * then pushes validation results for the changed paragraphs to the program's update group.
 * PreviewProfanityFilter compiles the same way but only previews text, with no permission check
 * and no edit.
 */
using Obratia.Stanza.Persistence;
using Obratia.Stanza.UndoRedo;
using System.Collections.Immutable;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Extensions;
using Obratia.Stanza.Ttml;
using Obratia.Stanza.Validation;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.SignalR;

public partial class ProjectHub
{
    public async Task<Result> ApplyProfanitySubstitutes(Guid projectId, Guid programId, ParagraphId[] paragraphIds, Obratia.Stanza.Profanity.ProfanityWordList list)
    {
        // Permission is checked before the lock, so an unauthorized caller gets NotAuthorized even
        // on a locked program.
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions)) { return new NotAuthorized(); }
        if (IsLockedByDraftResults(programId)) { return new Locked("This program is read-only until the transcription running on it finishes."); }

        IReadOnlyList<Obratia.Stanza.Profanity.ProfanityWordError> errors;
        var filter = Obratia.Stanza.Profanity.ProfanityFilter.Compile(list, out errors);
        if (errors.Count > 0)
        {
            return new Failure(errors.Select(e => e.ToString()).ToList());
        }
        // Returning here means BeginEdit is never called when the filter cannot change anything.
        if (!filter.HasSubstitutions)
        {
            return new SuccessWithPayload<ProfanitySubstitutionResult>(new ProfanitySubstitutionResult(0, 0));
        }

        var (project, program, ttml, editState) = await BeginEdit(projectId, programId);

        IReadOnlyList<ParagraphId> updated;
        int substitutions;
        // A null or empty paragraphIds array selects every paragraph in the document, because the
        // pattern fails for null as well as for length zero.
        var target = paragraphIds is { Length: > 0 }
            ? (IEnumerable<ParagraphId>)paragraphIds
            : ttml.ParagraphWrappers.Select(pw => pw.Id).ToList();
        (updated, substitutions) = ttml.ApplyProfanitySubstitutes(target, filter);
        // When no paragraph changed, CompleteEdit is skipped and zero counts are returned.
        if (updated.Count == 0)
        {
            return new SuccessWithPayload<ProfanitySubstitutionResult>(new ProfanitySubstitutionResult(0, 0));
        }
        await CompleteEdit(UndoRedoOperationKind.ProfanitySubstitutes, project, program, editState);

        // Only the paragraphs that were changed are revalidated.
        var validationErrors = TtmlValidation.Validate(updated, ttml, project.Configuration);
        const int batchSize = 500;
        // Results go out in chunks of 500, so 1,200 errors are sent as batches of 500, 500 and
        // 200.
        foreach (var batch in validationErrors.Chunk(batchSize))
        {
            await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(batch);
        }

        // The first number counts individual replacements and the second counts paragraphs
        // changed.
        return new SuccessWithPayload<ProfanitySubstitutionResult>(new ProfanitySubstitutionResult(substitutions, updated.Count));
    }

    public Obratia.Stanza.Profanity.ProfanityPreview PreviewProfanityFilter(Obratia.Stanza.Profanity.ProfanityWordList list, string text)
    {
        // Compile errors do not stop the preview here; they are passed to Preview along with the
        // text.
        var filter = Obratia.Stanza.Profanity.ProfanityFilter.Compile(list, out var errors);
        return filter.Preview(text, errors);
    }
}

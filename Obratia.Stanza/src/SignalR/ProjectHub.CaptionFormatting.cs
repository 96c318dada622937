/*
 * Hub methods that let a connected client edit a program's captions in bulk, plus one that sets a
 * program's profanity list. Every method except SetProfanityList follows the same order: check the
 * EditCaptions permission, refuse while draft transcription results lock the program, call
 * BeginEdit to get the project, program, live TTML wrapper and previous TTML text, change the
 * wrapper, then call CompleteEdit with an undo/redo kind and that previous text. Only after
 * CompleteEdit are the touched paragraphs validated and the results pushed to the program's update
 * group, so clients learn of errors once the edit is recorded. Batch results are sent in chunks of
 * at most 500.
 */
using Microsoft.AspNetCore.SignalR;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.PlainTextImport;
using Obratia.Stanza.Profanity;
using Obratia.Stanza.Ttml;
using Obratia.Stanza.UndoRedo;
using Obratia.Stanza.Validation;
using Obratia.Stanza.Validation.Rules;
using System.Text.RegularExpressions;
using Enum = System.Enum;

namespace Obratia.Stanza.SignalR;

public partial class ProjectHub : Hub<IUpdatesClient>
{
    /// <summary>
    /// Merges the source paragraphs into the destination paragraph, passing the project's maximum
    /// line length to the wrapper. Only the destination is revalidated, and it is sent as a single
    /// NotifyCaptionValidated message rather than a batch.
    /// </summary>
    public async Task<Result> MergeParagraph(Guid projectId, Guid programId, ParagraphId destParagraphId,
        ParagraphId[] sourceParagraphIds)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
            return new NotAuthorized();
        
        if (IsLockedByDraftResults(programId))
            return new Locked("This program is read-only until the transcription running on it finishes.");

        (var project, var program, var ttml, var oldTtml) = await BeginEdit(projectId, programId);

        await ttml.MergeParagraph(destParagraphId, sourceParagraphIds, project.Configuration.MaxLineLength, false);

        await CompleteEdit(UndoRedoOperationKind.MergeCaption, project, program, oldTtml);

        // The group name is built from program.ProjectId and program.Id, not from the method
        // arguments, so it matches the group used by every other method here.
        await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}")
                .NotifyCaptionValidated(TtmlValidation.ValidateSingle(destParagraphId, ttml, project.Configuration));

        return new Success();
    }

    /// <summary>
    /// Reformats the selected paragraphs according to plain-text import settings and revalidates
    /// whatever paragraphs the reformat reports as updated.
    /// </summary>
    public async Task<Result> ReformatParagraphs(Guid projectId, Guid programId, ParagraphId[] sourceParagraphIds,
        PlainTextImportConfig config)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
            return new NotAuthorized();

        if (IsLockedByDraftResults(programId))
            return new Locked("This program is read-only until the transcription running on it finishes.");

        (var project, var program, var ttml, var oldTtml) = await BeginEdit(projectId, programId);

        // A null config from the client falls back to a default PlainTextImportConfig, so the
        // wrapper always receives settings.
        config ??= new PlainTextImportConfig();

        var updates = await ttml.ReformatParagraphs(sourceParagraphIds, config);

        await CompleteEdit(UndoRedoOperationKind.ReformatRows, project, program, oldTtml);

        // Validation covers the ids returned by ReformatParagraphs, which need not be the same set
        // as sourceParagraphIds.
        var errors = TtmlValidation.Validate(updates, ttml, project.Configuration);

        // Chunk(500) splits the errors into arrays of at most 500; for example 1,234 errors go out
        // as three messages of 500, 500 and 234.
        foreach (var batch in errors.Chunk(500))
        {
            await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}")
                .NotifyCaptionBatchValidated(batch);
        }

        return new Success();
    }

    /// <summary>
    /// Applies the minimum and maximum gap to each requested paragraph independently.
    /// </summary>
    public async Task<Result> SetGapTime(Guid projectId, Guid programId, ParagraphId[] ids, float minGap, float maxGap)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
            return new NotAuthorized();

        if (IsLockedByDraftResults(programId))
            return new Locked("This program is read-only until the transcription running on it finishes.");

        (var project, var program, var ttml, var oldTtml) = await BeginEdit(projectId, programId);

        var updates = new List<ParagraphId>();

        foreach (var id in ids)
        {
            var paragraphId = ttml.SetGapTime(id, minGap, maxGap);

            // A null result from SetGapTime leaves that id out of validation; CompleteEdit still
            // runs even if every id returned null.
            if (paragraphId != null)
            {
                updates.Add(paragraphId.Value);
            }
        }

        await CompleteEdit(UndoRedoOperationKind.BatchUpdate, project, program, oldTtml);

        // This method validates with ValidateSimilar, while the other batch edits here use
        // Validate.
        var errors = TtmlValidation.ValidateSimilar(updates, ttml, project.Configuration);

        foreach (var batch in errors.Chunk(500))
        {
            await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}")
                .NotifyCaptionBatchValidated(batch);
        }

        return new Success();
    }

    /// <summary>
    /// Converts the selected rollup paragraphs to pop-on captions using the requested line count,
    /// recording the edit under the MergeCaption undo kind.
    /// </summary>
    public async Task<Result> ConvertRollupToPopon(Guid projectId, Guid programId, ParagraphId[] sourceParagraphIds,
        int lines)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
            return new NotAuthorized();

        if (IsLockedByDraftResults(programId))
            return new Locked("This program is read-only until the transcription running on it finishes.");

        (var project, var program, var ttml, var oldTtml) = await BeginEdit(projectId, programId);

        var updates = await ttml.ConvertRollupToPopon(sourceParagraphIds, lines);

        await CompleteEdit(UndoRedoOperationKind.MergeCaption, project, program, oldTtml);

        var errors = TtmlValidation.Validate(updates, ttml, project.Configuration);

        foreach (var batch in errors.Chunk(500))
        {
            await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}")
                .NotifyCaptionBatchValidated(batch);
        }

        return new Success();
    }

    /// <summary>
    /// Finds and replaces text across every paragraph of the program, not a selection, and writes
    /// back only the paragraphs whose markup changed.
    /// </summary>
    public async Task<Result> ReplaceAll(Guid projectId, Guid programId, string original, string replacement, bool caseSensitive, bool matchWholeWord)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
        {
            return new NotAuthorized();
        }
        
        if (IsLockedByDraftResults(programId))
            return new Locked("This program is read-only until the transcription running on it finishes.");

        (Project project, Program program, TtmlWrapper ttml, string oldTtml) = await BeginEdit(projectId, programId);

        List<ParagraphUpdate> updates = [ ];
        // Escaping makes the search text literal, so "a.b" matches only "a.b" and not "axb".
        var escapedOriginal = Regex.Escape(original);
        // With matchWholeWord the pattern is wrapped in \b anchors, so "cat" matches in "the cat
        // sat" but not in "concatenate"; IgnoreCase is added only when caseSensitive is false.
        var regex = new Regex(matchWholeWord ? $@"\b{escapedOriginal}\b" : escapedOriginal, RegexOptions.None | (caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase));

        foreach (var paragraph in ttml.ParagraphWrappers)
        {
            // The element is serialized without formatting before and after the replacement so a
            // plain string comparison shows whether anything changed.
            var originalText = paragraph.XElement.ToString(System.Xml.Linq.SaveOptions.DisableFormatting);

            // RegexReplaceNodes changes the paragraph's XElement in place, which is why the second
            // serialization differs when a match was found.
            TTMLFormatting.RegexReplaceNodes(paragraph.XElement, regex, replacement);

            var updatedText = paragraph.XElement.ToString(System.Xml.Linq.SaveOptions.DisableFormatting);

            if (originalText != updatedText)
            {
                updates.Add(new ParagraphUpdate(paragraph.Id, updatedText));
            }
        }

        // The collected paragraph texts are written back through UpdateParagraph only after the
        // scan over ParagraphWrappers has finished.
        foreach (var update in updates)
        {
            ttml.UpdateParagraph(update.ParagraphId, update.ParagraphTtml);
        }

        await CompleteEdit(UndoRedoOperationKind.BatchUpdate, project, program, oldTtml);

        var errors = TtmlValidation.Validate(updates.Select(u => u.ParagraphId), ttml, project.Configuration);

        foreach (var batch in errors.Chunk(500))
        {
            await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(batch);
        }
        
        return new Success();
    }

    /// <summary>
    /// Moves the line break near the cursor position up or down within one paragraph, bounded by
    /// the configured maximum line length and line count; the undo kind follows the direction.
    /// </summary>
    public async Task<Result> MoveLineBreak(Guid projectId, Guid programId, ParagraphId paragraphId, int cursor, bool up)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
        {
            return new NotAuthorized();
        }
        
        if (IsLockedByDraftResults(programId))
            return new Locked("This program is read-only until the transcription running on it finishes.");
        
        (Project project, Program program, TtmlWrapper ttml, string oldTtml) = await BeginEdit(projectId, programId);
        
        ttml.MoveLineBreak(paragraphId, cursor, up, project.Configuration.MaxLineLength, project.Configuration.MaxLineCount);

        await CompleteEdit(up ? UndoRedoOperationKind.MoveLineBreakUp : UndoRedoOperationKind.MoveLineBreakDown,
            project, program, oldTtml);

        await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}")
            .NotifyCaptionValidated(TtmlValidation.ValidateSingle(paragraphId, ttml, project.Configuration));

        return new Success();
    }

    public async Task<Result> ChangeCase(Guid projectId, Guid programId, ParagraphId[] paragraphIds, string mode)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
        {
            return new NotAuthorized();
        }

        if (IsLockedByDraftResults(programId))
            return new Locked("This program is read-only until the transcription running on it finishes.");

        (Project project, Program program, TtmlWrapper ttml, string oldTtml) =
            await BeginEdit(projectId, programId);

        // Copies the incoming array into a list before it is handed to the wrapper.
        List<ParagraphId> paragraphIdset = paragraphIds.Select(x => x).ToList();

        // Parsing ignores case, so "upper" and "UPPER" select the same mode; a name that matches
        // no member makes Enum.Parse throw.
        TtmlWrapper.ChangeCaseMode changeCaseMode =
            (TtmlWrapper.ChangeCaseMode)Enum.Parse(typeof(TtmlWrapper.ChangeCaseMode), mode, true);

        IEnumerable<ParagraphId> updates = ttml.ChangeCase(paragraphIdset, changeCaseMode);

        // When no paragraph changed, the method returns before CompleteEdit, so no undo entry is
        // recorded and nothing is broadcast.
        if (!updates.Any())
        {
            return new Success();
        }

        await CompleteEdit(UndoRedoOperationKind.ChangeCase, project, program, oldTtml);

        IEnumerable<ValidationErrors> errors = TtmlValidation.Validate(updates, ttml, project.Configuration);

        foreach (ValidationErrors[] batch in errors.Chunk(500))
        {
            await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}")
                .NotifyCaptionBatchValidated(batch);
        }

        return new Success();
    }

    /// <summary>
    /// Replaces characters in the selected paragraphs using the default 608 substitution rules; the
    /// replacement defaults to a single space.
    /// </summary>
    public async Task<Result> SubstituteCharacters(Guid projectId, Guid programId, ParagraphId[] paragraphIds,
        string replacement = " ")
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
        {
            return new NotAuthorized();
        }

        if (IsLockedByDraftResults(programId))
            return new Locked("This program is read-only until the transcription running on it finishes.");

        (Project project, Program program, TtmlWrapper ttml, string oldTtml) =
            await BeginEdit(projectId, programId);

        List<ParagraphId> paragraphIdset = paragraphIds.Select(x => x).ToList();

        IEnumerable<ParagraphId> updates =
            ttml.SubstituteCharacters(paragraphIdset, CharacterSet.Default608SubstituteRules,
                project.Configuration, replacement);

        if (!updates.Any())
        {
            return new Success();
        }

        await CompleteEdit(UndoRedoOperationKind.BatchUpdate, project, program, oldTtml);

        IEnumerable<ValidationErrors> errors = TtmlValidation.Validate(updates, ttml, project.Configuration);

        foreach (ValidationErrors[] batch in errors.Chunk(500))
        {
            await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}")
                .NotifyCaptionBatchValidated(batch);
        }

        return new Success();
    }

    /// <summary>
    /// Gets the frame rate from the document's declared value, or else from the project's video
    /// file, and asks the wrapper to join overlaps shorter than a frame.
    /// </summary>
    private async Task<IEnumerable<ParagraphId>> JoinSubFrameOverlaps(Project project, TtmlWrapper ttml,
        IEnumerable<ParagraphId> paragraphIds)
    {
        double? frameRate = ttml.DeclaredFrameRate ?? await _dibProperties.TryGetFramerate(project.VideoFile);

        // The lifted comparison is false for null, so a missing rate, zero, a negative value or
        // NaN all yield an empty result instead of a join.
        if (!(frameRate > 0))
        {
            return [ ];
        }

        return ttml.JoinSubFrameOverlaps(paragraphIds, frameRate.Value);
    }

    /// <summary>
    /// Runs up to three repair passes on the selected paragraphs and records them as one
    /// BatchUpdate when any of them changed something.
    /// </summary>
    public async Task<Result> Legalize(Guid projectId, Guid programId, ParagraphId[] paragraphIds)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.EditCaptions))
        {
            return new NotAuthorized();
        }

        if (IsLockedByDraftResults(programId))
            return new Locked("This program is read-only until the transcription running on it finishes.");

        (Project project, Program program, TtmlWrapper ttml, string oldTtml) =
            await BeginEdit(projectId, programId);

        List<ParagraphId> paragraphIdset = paragraphIds.Select(x => x).ToList();

        IEnumerable<ParagraphId> updates = [ ];

        // Character substitution runs only in C608 captioning mode; other modes begin with an
        // empty update set.
        if (project.Configuration.Mode == CaptioningMode.C608)
        {
            updates = ttml.SubstituteCharacters(paragraphIdset, CharacterSet.Default608SubstituteRules,
                project.Configuration, " ");
        }

        // Union removes duplicates, so a paragraph changed by both substitution and compression is
        // validated once.
        updates = updates.Union(ttml.CompressIfNeeded(paragraphIdset, project.Configuration.MaxLineLength,
            project.Configuration.MaxLineCount));

        // The overlap pass sees both the requested ids and any id already changed by the earlier
        // passes.
        updates = updates.Union(await JoinSubFrameOverlaps(project, ttml, paragraphIdset.Union(updates)));

        // With no changes from any pass, nothing is recorded or broadcast.
        if (!updates.Any())
        {
            return new Success();
        }

        await CompleteEdit(UndoRedoOperationKind.BatchUpdate, project, program, oldTtml);

        IEnumerable<ValidationErrors> errors = TtmlValidation.Validate(updates, ttml, project.Configuration);

        foreach (ValidationErrors[] batch in errors.Chunk(500))
        {
            await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}")
                .NotifyCaptionBatchValidated(batch);
        }

        return new Success();
    }

    /// <summary>
    /// Compiles the word list into a filter, registers it for the program and, when registration
    /// returns true, revalidates the whole document so clients see updated results.
    /// </summary>
    public async Task<Result> SetProfanityList(Guid projectId, Guid programId, Obratia.Stanza.Profanity.ProfanityWordList list)
    {
        var filter = ProfanityFilter.Compile(list, out var errors);

        if (ProfanityFilterRegistry.Set(programId, filter))
        {
            var project = await GetPersistenceProject(projectId);
            var program = await GetPersistenceProgram(programId);

            // The wrapper is built straight from the persisted program rather than through
            // BeginEdit, so no edit or undo entry is created.
            var doc = new TtmlWrapper(program.Document, program.Ttml);

            var validationErrors = TtmlValidation.ValidateAll(doc, project.Configuration, false, false);

            foreach (var batch in validationErrors.Chunk(500))
            {
                await Clients.Group($"program-updates-{program.ProjectId}-{program.Id}").NotifyCaptionBatchValidated(batch);
            }
        }

        // Compilation errors are returned as a Failure of their string forms even though the
        // filter was still registered; otherwise the shared Success instance is returned.
        return errors.Count > 0
            ? new Failure(errors.Select(e => e.ToString()).ToList())
            : Success.Instance;
    }
}

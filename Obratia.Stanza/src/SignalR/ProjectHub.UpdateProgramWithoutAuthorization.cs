/*
 * Applies an incoming program update onto the stored one and broadcasts the result. The program is
 * loaded with its document paragraphs, and its project is loaded too. The name is copied over, and
 * regions and tt attributes are merged into a wrapper around the stored document. The before and
 * after TTML go to undo/redo, then the change is saved and sent to the project's file-updates
 * group. The same wrapper is then validated, and any errors are sent to the program's group. No
 * permission check happens here.
 */
using Obratia.Stanza.Authentication;
using Microsoft.AspNetCore.SignalR;
using Obratia.Stanza.Persistence;
using Microsoft.EntityFrameworkCore;
using Obratia.Stanza.Ttml;
using Obratia.Stanza.UndoRedo;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.Validation;

namespace Obratia.Stanza.SignalR;

public partial class ProjectHub : Hub<IUpdatesClient>
{
    private async Task<Result> UpdateProgramWithoutAuthorization(ProgramDto updatedProgram)
    {
        var programToUpdate = await _dbContext.Programs
            .AsSplitQuery()
           .Include(program => program.Document)
           .ThenInclude(document => document.Paragraphs) // for validation
           .FirstAsync(other => other.Id == updatedProgram.Id);

        var project = await _dbContext.Projects
            .AsQueryable()
            .FirstAsync(project => project.Id == programToUpdate.ProjectId);

        // This is captured before any change so that the undo entry holds the prior state.
        var oldTtml = programToUpdate.Ttml;

        var oldReconstructedTtmlDoc = new TtmlWrapper(programToUpdate.Document, oldTtml);

        programToUpdate.Name = updatedProgram.Name;

        // Only the regions and tt attributes of the incoming TTML are used below.
        var wrapper = TtmlWrapper.Create(updatedProgram.Ttml);

        oldReconstructedTtmlDoc.AddOrReplaceRegionsRange(wrapper.Regions, replaceExisting: true);
        oldReconstructedTtmlDoc.UpdateTtAttributes(wrapper.Tt);

        // It is read after the wrapper edits so that the undo entry pairs the state before and
        // after them.
        var updatedTtml = programToUpdate.Ttml;

        await undoRedoProvider.Update(UndoRedoOperationKind.UpdateProgram, programToUpdate, oldTtml, updatedTtml);

        var updatedProgramDto = ProgramDto.FromProgramAndTtml(programToUpdate, updatedTtml);

        // Saving comes before the broadcast, so listeners only hear about persisted changes.
        await _dbContext.SaveChangesRetryAsync(_logger, nameof(UpdateProgramWithoutAuthorization));

        await Clients.Groups($"file-updates-{updatedProgram.ProjectId}").NotifyProgramUpdated(updatedProgramDto);

        var validationErrors = TtmlValidation.ValidateAll(oldReconstructedTtmlDoc, project.Configuration, false, false);

        // For example, 1200 errors go out as three messages of 500, 500 and 200; no errors sends
        // nothing.
        foreach (var batch in validationErrors.Chunk(500))
        {
            await Clients.Groups($"program-updates-{programToUpdate.ProjectId}-{programToUpdate.Id}").NotifyCaptionBatchValidated(batch);
        }

        return new SuccessWithPayload<ProgramDto>(updatedProgramDto);
    }
}

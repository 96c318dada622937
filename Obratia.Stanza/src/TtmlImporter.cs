using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.SignalR;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.Ttml;
using Obratia.Stanza.UndoRedo;
using Obratia.Stanza.Validation;

namespace Obratia.Stanza;

/// <summary>
/// Merges captions read from a file (already converted to TTML) into a program: paragraphs,
/// regions, styles and speakers are added, and the file's time base is converted to media time.
/// The import is one undo step; clients following the program get it and its validation.
/// </summary>
public class TtmlImporter
{
    private readonly StanzaDbContext _dbContext;
    private readonly IUndoRedoProvider _undoRedoProvider;
    private readonly IHubContext<ProjectHub, IUpdatesClient> _hubContext;

    public TtmlImporter(StanzaDbContext dbContext, IUndoRedoProvider undoRedoProvider, IHubContext<ProjectHub, IUpdatesClient> hubContext)
    {
        _dbContext = dbContext;
        _undoRedoProvider = undoRedoProvider;
        _hubContext = hubContext;
    }

    /// <summary>The project with its programs, or null when the project or program does not exist.</summary>
    public async Task<Project?> Import(Guid projectId, Guid programId, TtmlWrapper imported)
    {
        var project = await _dbContext.Projects
            .Include(p => p.Programs).ThenInclude(p => p.Document.Paragraphs)
            .Include(p => p.Status)
            .Include(p => p.Assignee).ThenInclude(u => u!.UserRole)
            .AsSplitQuery()
            .FirstOrDefaultAsync(p => p.Id == projectId);
        var program = project?.Programs.FirstOrDefault(p => p.Id == programId);
        if (project == null || program == null)
        {
            return null;
        }

        string oldTtml = program.Ttml;
        var ttml = new TtmlWrapper(program.Document, oldTtml) { ProgramId = program.Id };
        ttml.UpdateElements(imported);

        string newTtml = program.Ttml;
        await _undoRedoProvider.Update(UndoRedoOperationKind.ImportTtml, program, oldTtml, newTtml);
        project.Updated = DateTime.UtcNow;
        await _dbContext.SaveChangesRetryAsync();

        await _hubContext.Clients.Group($"file-updates-{projectId}").NotifyProgramUpdated(ProgramDto.FromProgramAndTtml(program, newTtml));
        foreach (var batch in TtmlValidation.ValidateAll(ttml, project.Configuration, false, false).Chunk(500))
        {
            await _hubContext.Clients.Group($"program-updates-{projectId}-{programId}").NotifyCaptionBatchValidated(batch);
        }

        return project;
    }
}

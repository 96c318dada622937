using System.Collections.Concurrent;
using DiffMatchPatch;
using Microsoft.AspNetCore.SignalR;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.SignalR;

namespace Obratia.Stanza.UndoRedo;

/// <summary>
/// Keeps one UndoRedoStack per program for the life of the process. Each step holds the patches
/// that take the program's TTML back to the state before the edit; Undo and Redo write the
/// patched TTML into the program, and the caller saves it.
/// </summary>
public class UndoRedoProvider : IUndoRedoProvider
{
    private static readonly ConcurrentDictionary<Guid, UndoRedoStack> Stacks = new();

    /// <summary>The TTML a multi-part edit started from, kept until its last part arrives.</summary>
    private static readonly ConcurrentDictionary<Guid, string> PendingStates = new();

    private static readonly diff_match_patch Dmp = new();

    private readonly IHubContext<ProjectHub, IUpdatesClient> _hubContext;

    public UndoRedoProvider(IHubContext<ProjectHub, IUpdatesClient> hubContext)
    {
        _hubContext = hubContext;
    }

    private static UndoRedoStack StackFor(Guid programId) => Stacks.GetOrAdd(programId, _ => new UndoRedoStack());

    public Task<string> Update(UndoRedoOperationKind operationKind, Program program, string newTtml)
    {
        return Update(operationKind, program, program.Ttml, newTtml);
    }

    /// <summary>Records the edit and returns the patch that turns the old TTML into the new one.</summary>
    public async Task<string> Update(UndoRedoOperationKind operationKind, Program program, string oldTtml, string newTtml)
    {
        // The step is stored backwards: applied to the new TTML it gives the old one.
        StackFor(program.Id).Update(operationKind, newTtml, oldTtml);
        await NotifyClients(program);
        return MakeForwardPatch(oldTtml, newTtml);
    }

    public async Task Undo(Program program)
    {
        string current = program.Ttml;
        string restored = StackFor(program.Id).Undo(current);
        if (restored != current)
        {
            program.Ttml = restored;
        }

        await NotifyClients(program);
    }

    public async Task Redo(Program program)
    {
        string current = program.Ttml;
        string restored = StackFor(program.Id).Redo(current);
        if (restored != current)
        {
            program.Ttml = restored;
        }

        await NotifyClients(program);
    }

    public Task<CanUndoRedo> AvailableUndoRedoOperations(Guid programId)
    {
        return Task.FromResult(StackFor(programId).AvailableUndoRedoOperations());
    }

    public Task NotifyClients(Program program)
    {
        return _hubContext.Clients.Group($"program-updates-{program.ProjectId}-{program.Id}")
            .NotifyUndoRedo(StackFor(program.Id).AvailableUndoRedoOperations());
    }

    /// <summary>Marks the start of an edit that arrives in parts; the state is the TTML before the first part.</summary>
    public Task PushCurrentState(UndoRedoOperationKind operationKind, Program program, string ttml)
    {
        PendingStates[program.Id] = ttml;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Ends an edit started by PushCurrentState: the whole edit becomes a single step, from the TTML
    /// pushed then to the given one. Returns the forward patch.
    /// </summary>
    public Task<string> UpdateLastState(UndoRedoOperationKind kind, Program program, string ttml)
    {
        if (!PendingStates.TryRemove(program.Id, out string? start))
        {
            // No start was pushed: the edit is taken to start from the program as it is.
            start = program.Ttml;
        }

        return Update(kind, program, start, ttml);
    }

    public string MakeForwardPatch(string oldText, string newText)
    {
        return Dmp.patch_toText(Dmp.patch_make(oldText, newText));
    }
}

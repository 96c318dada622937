/*
 * Pairs an operation kind with the diff-match-patch patches that move text one step through its
 * history.
 */
using System.Collections.Generic;
using DiffMatchPatch;

namespace Obratia.Stanza.UndoRedo;

public class UndoRedoOperation
{
    public UndoRedoOperationKind Kind { get; }
    public List<Patch> Patches { get; }

    public UndoRedoOperation(UndoRedoOperationKind kind, List<Patch> patches)
    {
        Kind = kind;
        Patches = patches;
    }
}

/*
 * Keeps text undo and redo history as diff-match-patch patch lists in two dropout stacks of 50
 * entries, all guarded by one lock. Update records patches that turn the new text back into the
 * old. Undo and Redo apply the top patches to the given text and push the reverse patches onto the
 * opposite stack, so an operation shuttles between them.
 */
using DiffMatchPatch;

namespace Obratia.Stanza.UndoRedo;

public class UndoRedoStack
{
    private static readonly diff_match_patch Dmp = new();

    private DropoutStack<UndoRedoOperation> undo = null!;
    private DropoutStack<UndoRedoOperation> redo = null!;

    private readonly object _lockObject = new();
    private readonly int MaxOperations = 50;

    public UndoRedoStack() => Reset();

    public void Reset()
    {
        lock (_lockObject)
        {
            undo = new DropoutStack<UndoRedoOperation>(MaxOperations);
            redo = new DropoutStack<UndoRedoOperation>(MaxOperations);
        }
    }

    public void Update(UndoRedoOperationKind operationKind, string newText, string oldText)
    {
        lock (_lockObject)
        {
            // This argument order makes patches that turn newText into oldText, which is what Undo
            // applies; identical texts yield no patches, so nothing is recorded.
            var patches = Dmp.patch_make(newText, oldText);
            if (patches.Count == 0) return;

            undo.Push(new UndoRedoOperation(operationKind, patches));
            // A fresh edit discards anything previously undone.
            redo.Clear();
        }
    }

    public string Undo(string input)
    {
        lock (_lockObject)
        {
            if (undo.Count == 0) return input;

            var undoRedoOperation = undo.Pop();

            var result = Dmp.patch_apply(undoRedoOperation.Patches, input);

            // Element 0 of patch_apply's result is the patched text; the reverse patches are
            // diffed from it and the input, so they match what was actually applied.
            var output = result[0] as string;

            var rollForwardPatches = Dmp.patch_make(output, input);

            redo.Push(new UndoRedoOperation(undoRedoOperation.Kind, rollForwardPatches));

            return output;
        }
    }

    public string Redo(string input)
    {
        lock (_lockObject)
        {
            if (redo.Count == 0) return input;

            var undoRedoOperation = redo.Pop();

            var result = Dmp.patch_apply(undoRedoOperation.Patches, input);

            var output = result[0] as string;

            var rollBackPatches = Dmp.patch_make(output, input);

            undo.Push(new UndoRedoOperation(undoRedoOperation.Kind, rollBackPatches));

            return output;
        }
    }

    public CanUndoRedo AvailableUndoRedoOperations()
    {
        lock (_lockObject)
        {
            var canUndo = undo.TryPeek(out var undoOperation);
            var canRedo = redo.TryPeek(out var redoOperation);

            // An empty stack reports a null kind.
            return new CanUndoRedo(canUndo, undoOperation?.Kind, canRedo, redoOperation?.Kind);
        }
    }
}

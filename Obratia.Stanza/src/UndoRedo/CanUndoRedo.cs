namespace Obratia.Stanza.UndoRedo;

/// <summary>Whether a program has a step to undo and to redo, and the kinds of those steps (null when none).</summary>
public record CanUndoRedo(bool CanUndo, UndoRedoOperationKind? UndoKind, bool CanRedo, UndoRedoOperationKind? RedoKind);

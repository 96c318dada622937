/*
 * Records program edits for undo and redo: Update and PushCurrentState tag each change with an
 * UndoRedoOperationKind, Undo and Redo act on a Program, and callers can query which operations
 * are available for a program id or notify clients.
 */
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.UndoRedo;

/// <summary>
/// Declaration order fixes the underlying values, with ImportTtml at 0, so inserting a member
/// shifts the values of every later one.
/// </summary>
public enum UndoRedoOperationKind
{
    ImportTtml,
    ExtractEmbeddedCaptions,
    UpdateProgram,
    ImportPlainText,
    AddCaption,
    EditCaption,
    RemoveCaption,
    BatchUpdate,
    BatchRemove,
    SplitCaption,
    MergeCaption,
    AddTranscribedCaption,
    AutoTimeStamp,
    Align,
    AddTime,
    StretchTime,
    Compress,
    Expand,
    SquareUp,
    PullFirstWord,
    PushLastWord,
    ReformatRows,
    CutCaption,
    PasteCaption,
    Sort,
    ChangeCase,
    AddSpeaker,
    EditSpeaker,
    MergeSpeakers,
    SetSpeaker,
    SetSpeakerMarkers,
    SetSpeakerMarkerFormat,
    EditSpeakers,
    SetSpeakerColors,
    ProfanitySubstitutes,
    MoveLineBreakUp,
    MoveLineBreakDown
}

public interface IUndoRedoProvider
{
    /// <summary>
    /// Returns a string built from the program's current state and the new content newTtml.
    /// </summary>
    Task<string> Update(UndoRedoOperationKind operationKind, Program program, string newTtml);
    /// <summary>
    /// This overload also takes oldTtml, so the caller supplies the prior text rather than relying
    /// on the program's current state.
    /// </summary>
    Task<string> Update(UndoRedoOperationKind operationKind, Program program, string oldTtml, string newTtml);

    Task Undo(Program program);
    Task Redo(Program program);

    Task<CanUndoRedo> AvailableUndoRedoOperations(Guid programId);
    Task NotifyClients(Program program);
    Task PushCurrentState(UndoRedoOperationKind operationKind, Program program, string ttml);
    Task<string> UpdateLastState(UndoRedoOperationKind kind, Program program, string ttml);
    /// <summary>
    /// Unlike the other members, this one is synchronous and takes two strings, so it works on
    /// plain text without a Program.
    /// </summary>
    string MakeForwardPatch(string oldText, string newText);
}

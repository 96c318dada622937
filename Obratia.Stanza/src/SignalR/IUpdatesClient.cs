/*
 * Declares the SignalR notifications sent to project clients about project and program changes,
 * long-running operations and their progress, exceptions, disconnection by an admin, undo and redo
 * availability, caption validation and import progress.
 */
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.UndoRedo;
using Obratia.Stanza.Validation;

namespace Obratia.Stanza.SignalR;

public interface IUpdatesClient
{
    Task NotifyProjectAdded(ProjectFullDto fileAdded);
    Task NotifyProjectUpdated(ProjectFullDto fileUpdated);
    Task NotifyProjectRemoved(ProjectFullDto fileRemoved);

    Task NotifyProjectLongRunningOperations(IEnumerable<OperationDto> operationsList);

    /// <summary>
    /// Progress is sent as a float keyed by operation id rather than as a whole OperationDto.
    /// </summary>
    Task NotifyProjectLongRunningOperationsProgress(Guid operationId, float progressValue);

    Task NotifyOtherLongOperationIsRunning(string type);

    Task NotifyLongRunningOperationStart(OperationDto operation);
    Task NotifyLongRunningOperationFinished(Guid operationId);

    Task NotifyProjectException(string errorMessage);
    Task DisconnectedByAdmin(Guid projectId);

    Task NotifyProgramAdded(ProgramDto programAdded);
    Task NotifyProgramUpdated(ProgramDto programUpdated);
    /// <summary>
    /// Sends a ProgramPatchDto instead of a full ProgramDto, unlike the added, updated and removed
    /// notifications.
    /// </summary>
    Task NotifyProgramPatched(ProgramPatchDto patchDto);
    Task NotifyProgramRemoved(ProgramDto programRemoved);

    Task NotifyUndoRedo(CanUndoRedo undoRedoInfo);

    Task NotifyCaptionValidated(ValidationErrors errors);

    Task NotifyCaptionBatchValidated(IEnumerable<ValidationErrors> errors);

    /// <summary>
    /// Import progress carries a process name, a float value and a Guid context.
    /// </summary>
    Task NotifyImportProgress(string process, float progress, Guid context);
}

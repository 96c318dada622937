/*
 * Declares outgoing notifications about programs and operations. These cover program updates,
 * patches and appended TTML, progress, start and completion, errors and refreshes of the operation
 * list. They also cover remote enqueue and cancel, result delivery and requests and grants of host
 * resources.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Obratia.Stanza.LongRunningOperations.Operations;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.LongRunningOperations;

public interface ILongRunningOperationsNotificator
{
    Task UpdateProgram(ProgramDto programDto);

    Task NotifyProgramUpdated(ProgramDto programDto);

    Task NotifyProgramPatched(ProgramPatchDto programPatchDto, System.Guid projectId);

    /// <summary>
    /// Carries TTML text for a program with first and last flags; lastResult and replacePrevious
    /// default to false.
    /// </summary>
    Task NotifyProgramAppended(System.Guid programId, string ttml, bool firstResult, bool lastResult = false, bool replacePrevious = false);
    
    Task SetProjectException(string error, System.Guid operationId, string clientsGroup = "");


    /// <summary>
    /// There are two overloads. This one names the task and a clients group for a base operation,
    /// while the other takes only the progress and the operation id.
    /// </summary>
    Task ReportOperationProgress(string taskName, float progress, System.Guid baseOperationId, string clientsGroup);

    Task ReportOperationProgress(float progress, System.Guid operationId);

    Task NotifyOperationStarted(OperationDto operationDto);

    Task NotifyOperationCompleted(System.Guid operationId);

    Task NotifyOtherOperationIsRunning(string operationType, string client);

    Task UpdateOperationsList(IEnumerable<OperationDto> operationDtos);

    /// <summary>
    /// Addresses the target by host connection id rather than by URI.
    /// </summary>
    Task EnqueueOperationRemote(Operation operation, string hostConnectionId);

    Task SendOperationResult(System.Guid operationId, OperationResult operationResult);

    Task CancelOperationRemote(Operation operation);

    // resource management notifications
    Task NotifyRequestHostResources(OperationDto operationDto);

    Task NotifyReleaseHostResources(OperationDto operationDto);

    Task NotifyResourcesGranted(Operation operation);

    Task DeleteOperationResult(OperationDto operationDto);

    Task NotifyOperationEnqueueFailed(System.Guid operationId, string workerUri, string errorMessage);
}

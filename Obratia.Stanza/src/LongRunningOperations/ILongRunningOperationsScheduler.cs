/*
 * Declares operation scheduling: enqueuing, updates to status, error, completion and results, and
 * progress reporting. It also covers cancellation including remote cancel, bookkeeping of host and
 * worker resources, appending program TTML and handing the next operation to a worker node by URI.
 * Several query, cancel and prioritize methods share their signatures with the gateway.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Obratia.Stanza.LongRunningOperations.Operations;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.LongRunningOperations;

public interface ILongRunningOperationsScheduler
{
    Task EnqueueOperation(Operation operation);

    Task OtherOperationIsRunning(string type, string callerId);

    Task UpdateOperationStatus(Guid operationId, OperationStatus operationStatus);

    Task SetOperationError(Guid operationId, string errorMessage, string clientsGroup = "");
    Task OperationCompleted(Guid operationId);

    Task UpdateOperationResult(Guid operationId, OperationResult operationResult, bool forwarded);

    Task UpdateDbNonExportOperationResult(Guid operationId, NonExportOperationResult operationResult);

    Task RecreateOperation(SpecificOperationDto operationDtoDto);

    FileStreamResult GetResultStreamForOperation(Guid operationId);

    IEnumerable<OperationDto> GetAllOperations();

    IEnumerable<OperationDto> GetOperationsForProject(Guid projectId);

    Task<Result> DeleteOperationResult(Guid operationId, Guid projectId);

    Task ReportOperationProgress(Guid operationId, float progress);

    Task ReportOperationProgress(string taskName, float progress, Guid baseTaskId, string clientsGroup);

    Task NotifyProgramUpdated(ProgramDto programDto);

    Task OperationStarted(OperationDto operationDto);

    Operation GetFullOperation(Guid operationId);

    Task<Result> CancelOperation(Guid operationId);

    Task FinishRemoteCancel(Guid operationId);

    Task RequestHostResources(OperationDto operationDto);

    Task ReleaseHostResources(OperationDto operationDto);

    /// <summary>
    /// Takes only the operation id, unlike the gateway method of the same name, which takes the
    /// whole Operation.
    /// </summary>
    void ResourceGranted(Guid operationId);

    bool IsResourceIntensiveOperation(OperationType op);

    Task ReleaseWorkerResources(string host);

    Task AppendProgram(Guid programId, string ttml, bool first, bool last, bool replacePrevious = false);

    /// <summary>
    /// Takes a node URI and asynchronously returns the next Operation for that node.
    /// </summary>
    Task<Operation> RequestNextOperation(string nodeUri);

    Task HandleOperationEnqueueFailure(Guid operationId, string workerUri, string errorMessage);

    /// <summary>
    /// The five counters return int counts for finished, running, waiting, failed and cancelled
    /// operations, matching the five OperationStatus values.
    /// </summary>
    int FinishedOperations();

    int RunningOperations();

    int WaitingOperations();

    int FailedOperations();

    int CancelledOperations();
    
    Task<Result> PrioritizeOperation(Guid operationId);
}

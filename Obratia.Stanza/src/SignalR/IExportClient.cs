/*
 * Declares the SignalR client calls between the service and export worker nodes, following the
 * direction comments: workers register and report their settings, the service sends operations,
 * cancellations and resource grants, and workers send back progress, results and program text,
 * which AppendProgram can deliver in pieces marked by its first and last flags.
 */
using Obratia.Stanza.LongRunningOperations.Operations;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.SignalR;

public interface IExportClient
{
    //worker nodes -> service
    Task UpdateNodeExportConnectionId(string connectionId, string version);

    //service->export
    Task ReceivedExportConnectionId();

    //export->service
    Task RegisterWorkerConnection(string version);

    //service to export
    Task EnqueueOperationRemotely(SpecificOperationDto operationDto);

    //export to service
    Task ReportOperationProgress(Guid operationId, float progress);

    //export to service
    Task UpdateProgram(ProgramDto programDto);

    Task SetProjectException(string error, string clientsGroup, Guid operationId);
    /// <summary>
    /// Pairs a task name and a clients group with progress under a base operation id, while
    /// ReportOperationProgress takes only an operation id.
    /// </summary>
    Task ReportOperationProgressWithName(string taskName, float progress, Guid baseOperationId, string clientsGroup);

    Task NotifyOperationStarted(OperationDto operationDto);
    Task NotifyOperationCompleted(Guid operationId);
    Task NotifyOtherOperationIsRunning(string operationType, string client);

    /// <summary>
    /// Results are split by kind, ExportOperationResult here and NonExportOperationResult below,
    /// both keyed by operation id.
    /// </summary>
    Task SendExportOperationResult(Guid operationId, ExportOperationResult operationResult);

    Task SendNonExportOperationResult(Guid operationId, NonExportOperationResult operationResult);

    //service to export
    Task CancelRemoteOperation(Guid operationId);

    //export to service
    Task FinishRemoteCancel(Guid operationId);

    //export to service
    Task NotifyRequestHostResources(OperationDto operationDto);

    //export to service
    Task NotifyReleaseHostResources(OperationDto operationDto);

    //service to export
    Task NotifyResourcesGranted(Guid operationId);
    Task DeleteOperationResult(OperationDto operationDto);

    //export to service
    Task AppendProgram(Guid programId, string ttml, bool first, bool last, bool replacePrevious);
    /// <summary>
    /// Carries the URI of the worker that failed to enqueue, together with its error message.
    /// </summary>
    Task NotifyOperationEnqueueFailed(Guid operationId, string workerUri, string errorMessage);
    /// <summary>
    /// Sends the worker's concurrent job limit as a plain int.
    /// </summary>
    Task ReportWorkerSettings(int maxConcurrentJobs);
}

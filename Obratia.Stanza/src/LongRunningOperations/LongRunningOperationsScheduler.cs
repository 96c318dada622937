/*
 * Keeps every operation enqueued on this node in one concurrent map keyed by id, pushes state
 * changes to clients through the notificator, and hands new operations to the local queue that the
 * worker drains. On the main node it also controls access to each host's speech and translation
 * resources: each host has at most one holder in _hostResources and a first-come list of waiting
 * ids in _hostWaiting, and both maps are guarded by a lock on _hostResources. A grant starts the
 * operation through the local gateway or, through the notificator, on the worker node running it.
 * On a worker node, results and resource requests and releases are relayed to the main node
 * instead. When an operation ends, the main node calls the worker's TryStartNext so that waiting
 * work and connected worker nodes are filled again.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obratia.Stanza.LongRunningOperations.Operations;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.Settings;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.LongRunningOperations;

/// <summary>
/// Keeps the operations of the main node and their states. Operations run on this node's worker,
/// or on a connected worker node that can recreate them (RequestNextOperation); the ones that need
/// a host's resources (speech and translation) hold them one at a time per host, the others wait in
/// line. On a worker node the scheduler passes what its own worker reports on to the main node.
/// </summary>
public class LongRunningOperationsScheduler : ILongRunningOperationsScheduler
{
    /// <summary>
    /// Operations of these types must hold their host's resources before they run; the worker sends
    /// them through RequestHostResources instead of running them directly.
    /// </summary>
    private static readonly OperationType[] ResourceIntensive =
    {
        OperationType.SpeechToText, OperationType.AutoTimeStamp, OperationType.LocalSpeechToText, OperationType.LocalTranslator
    };

    /// <summary>
    /// The operations a worker node can recreate, those with a SpecificOperationDto.
    /// </summary>
    private static readonly OperationType[] RecreatedOnNodes = { OperationType.ExportTtml };

    /// <summary>
    /// Entries stay after an operation ends, until DeleteOperationResult removes them, so the lists
    /// and counters include ended operations.
    /// </summary>
    private readonly ConcurrentDictionary<Guid, Operation> _operations = new();
    /// <summary>
    /// Maps a host to the id of the one operation holding its resources; a host with no entry has
    /// free resources.
    /// </summary>
    private readonly Dictionary<string, Guid> _hostResources = new();
    /// <summary>
    /// Ids waiting for a host's resources, in request order; ReleaseHostResources grants the first.
    /// </summary>
    private readonly Dictionary<string, List<Guid>> _hostWaiting = new();
    private readonly ILongRunningOperationsNotificator _notificator;
    private readonly ILongRunningOperationLocalQueue _localQueue;
    private readonly IServiceProvider _serviceProvider;
    private readonly ILogger<LongRunningOperationsScheduler> _logger;
    private readonly bool _isWorkerNode;

    public LongRunningOperationsScheduler(ILongRunningOperationsNotificator notificator, ILongRunningOperationLocalQueue localQueue,
        IServiceProvider serviceProvider, LoadBalanceSettings loadBalanceSettings, ILogger<LongRunningOperationsScheduler> logger,
        bool isChildProcess)
    {
        _notificator = notificator;
        _localQueue = localQueue;
        _serviceProvider = serviceProvider;
        _logger = logger;
        // A child process is always a worker node; otherwise this holds only when load balancing
        // is enabled with the Worker role.
        _isWorkerNode = isChildProcess || loadBalanceSettings is { Enabled: true, Role: LoadBalanceSettings.RoleType.Worker };
    }

    private LongRunningOperationsWorker Worker => _serviceProvider.GetRequiredService<LongRunningOperationsWorker>();

    private Task NotifyList() => _notificator.UpdateOperationsList(GetAllOperations());

    public async Task EnqueueOperation(Operation operation)
    {
        // An id already in the map is overwritten, so a recreated operation replaces any entry
        // with the same id.
        _operations[operation.Id] = operation;
        _localQueue.EnqueueOperationLocally(operation);
        await NotifyList();
    }

    public Task OtherOperationIsRunning(string type, string callerId) => _notificator.NotifyOtherOperationIsRunning(type, callerId);

    public async Task UpdateOperationStatus(Guid operationId, OperationStatus operationStatus)
    {
        // For an unknown id nothing changes locally, but the completion and list notices are still
        // sent.
        if (_operations.TryGetValue(operationId, out var operation))
        {
            operation.UpdateOperationStatus(operationStatus);
        }

        // Only a terminal state sends the completion notice; Running or Waiting only refreshes the
        // list.
        if (operationStatus is OperationStatus.Cancelled or OperationStatus.Finished or OperationStatus.Failed)
        {
            await _notificator.NotifyOperationCompleted(operationId);
        }

        await NotifyList();
    }

    public async Task SetOperationError(Guid operationId, string errorMessage, string clientsGroup = "")
    {
        if (_operations.TryGetValue(operationId, out var operation))
        {
            operation.UpdateOperationError(errorMessage);
        }

        await _notificator.SetProjectException(errorMessage, operationId, clientsGroup);
        await _notificator.NotifyOperationCompleted(operationId);
        // An error frees a slot, so on the main node the next waiting work is started.
        StartNextOnNodes();
    }

    public async Task OperationCompleted(Guid operationId)
    {
        // An operation that is already cancelled or failed keeps its state; the completion notice
        // is still sent.
        if (_operations.TryGetValue(operationId, out var operation) &&
            operation.Status is OperationStatus.Running or OperationStatus.Waiting)
        {
            operation.UpdateOperationStatus(OperationStatus.Finished);
        }

        await _notificator.NotifyOperationCompleted(operationId);
        await NotifyList();
        StartNextOnNodes();
    }

    /// <summary>
    /// An operation that ended on a worker node leaves room there for the next one.
    /// </summary>
    private void StartNextOnNodes()
    {
        // On a worker node, the worker's own Run already calls TryStartNext when an operation
        // ends, so only the main node starts more work from here.
        if (!_isWorkerNode)
        {
            Worker.TryStartNext();
        }
    }

    public async Task UpdateOperationResult(Guid operationId, OperationResult operationResult, bool forwarded)
    {
        // A worker node only forwards the result; the main node stores it and refreshes the
        // program from the database.
        if (_isWorkerNode)
        {
            await _notificator.SendOperationResult(operationId, operationResult);
            return;
        }

        if (_operations.TryGetValue(operationId, out var operation))
        {
            operation.UpdateOperationResult(operationResult);
        }

        // A program result is reloaded so that clients receive the program with the operation's
        // changes applied.
        if (operationResult is NonExportOperationResult nonExport)
        {
            await UpdateDbNonExportOperationResult(operationId, nonExport);
        }
    }

    /// <summary>
    /// Gives a program result the program as the database holds it now, after the operation's
    /// changes, and tells the project's clients to show it.
    /// </summary>
    public async Task UpdateDbNonExportOperationResult(Guid operationId, NonExportOperationResult operationResult)
    {
        if (operationResult.Program == null)
        {
            return;
        }

        // The DbContext comes from a scope of its own and is disposed with that scope when the
        // method returns.
        using var scope = _serviceProvider.CreateScope();
        var dbContext = scope.ServiceProvider.GetRequiredService<StanzaDbContext>();
        // The read is untracked and loads the document and its paragraphs, so the DTO carries the
        // full text; if the program is gone, the result is left as it was and nothing is sent.
        var program = await dbContext.Programs.AsNoTracking().Include(p => p.Document).ThenInclude(d => d.Paragraphs)
            .FirstOrDefaultAsync(p => p.Id == operationResult.Program.Id);
        if (program != null)
        {
            operationResult.Program = ProgramDto.FromProgram(program);
            await _notificator.NotifyProgramUpdated(operationResult.Program);
        }
    }

    public async Task RecreateOperation(SpecificOperationDto operationDtoDto)
    {
        // The DTO keeps its id, so the operation is registered under the main node's id; an
        // unsupported DTO throws before anything is stored.
        var operation = _serviceProvider.GetRequiredService<ILongRunningOperationsReCreator>().RecreateOperationFromDto(operationDtoDto);
        await EnqueueOperation(operation);
    }

    /// <summary>
    /// The file of a finished export, to download under its export name; null when there is none.
    /// </summary>
    public FileStreamResult GetResultStreamForOperation(Guid operationId)
    {
        // Returns null for an unknown id, a result that is not an export, or an export file that
        // is no longer on this node's disk.
        if (!_operations.TryGetValue(operationId, out var operation) ||
            operation.OperationResult is not ExportOperationResult result || !File.Exists(result.FilePath))
        {
            return null!;
        }

        // The content type is taken from the download name's extension, or from the stored path
        // when there is no name; an unrecognised extension gives application/octet-stream.
        if (!new FileExtensionContentTypeProvider().TryGetContentType(result.FileName ?? result.FilePath, out var contentType))
        {
            contentType = "application/octet-stream";
        }

        return new FileStreamResult(File.OpenRead(result.FilePath), contentType) { FileDownloadName = result.FileName };
    }

    /// <summary>
    /// Builds a snapshot ordered by creation time, so callers can enumerate it while the map
    /// changes.
    /// </summary>
    public IEnumerable<OperationDto> GetAllOperations()
        => _operations.Values.OrderBy(o => o.DateCreated).Select(OperationDto.ToDto).ToList();

    public IEnumerable<OperationDto> GetOperationsForProject(Guid projectId)
        => GetAllOperations().Where(o => o.ProjectId == projectId).ToList();

    /// <summary>
    /// Forgets an operation that is no longer running and deletes its exported file.
    /// </summary>
    public async Task<Result> DeleteOperationResult(Guid operationId, Guid projectId)
    {
        // A project id that does not match fails in the same way as an unknown operation id.
        if (!_operations.TryGetValue(operationId, out var operation) || operation.ProjectId != projectId)
        {
            return new Failure($"There is no operation {operationId} in project {projectId}.");
        }

        if (operation.Status is OperationStatus.Running or OperationStatus.Waiting)
        {
            return new Failure("The operation has not ended; cancel it first.");
        }

        // On the main node, a result produced on another host is on that node's disk, so that node
        // is asked to delete it; otherwise any existing export file is deleted here.
        if (!_isWorkerNode && !string.IsNullOrEmpty(operation.ProcessingHost) && operation.ProcessingHost != Worker.Host)
        {
            await _notificator.DeleteOperationResult(OperationDto.ToDto(operation));
        }
        else if (operation.OperationResult is ExportOperationResult export && File.Exists(export.FilePath))
        {
            File.Delete(export.FilePath);
        }

        // The entry is removed before the operation is disposed, so later lookups cannot return a
        // disposed operation.
        _operations.TryRemove(operationId, out _);
        operation.Dispose();
        await NotifyList();
        return new Success();
    }

    public async Task ReportOperationProgress(Guid operationId, float progress)
        => await _notificator.ReportOperationProgress(progress, operationId);

    public async Task ReportOperationProgress(string taskName, float progress, Guid baseTaskId, string clientsGroup)
        => await _notificator.ReportOperationProgress(taskName, progress, baseTaskId, clientsGroup);

    public Task NotifyProgramUpdated(ProgramDto programDto) => _notificator.NotifyProgramUpdated(programDto);

    public async Task OperationStarted(OperationDto operationDto)
    {
        // Only the main node updates its stored copy: a Waiting operation becomes Running and
        // records the node that runs it. A worker node only sends the notifications.
        if (!_isWorkerNode && _operations.TryGetValue(operationDto.Id, out var operation))
        {
            if (operation.Status == OperationStatus.Waiting)
            {
                operation.UpdateOperationStatus(OperationStatus.Running);
            }

            // An empty host leaves the recorded host unchanged.
            if (!string.IsNullOrEmpty(operationDto.ProcessingHost))
            {
                operation.UpdateProcessingHost(operationDto.ProcessingHost);
            }
        }

        await _notificator.NotifyOperationStarted(operationDto);
        await NotifyList();
    }

    public Operation GetFullOperation(Guid operationId)
        => _operations.TryGetValue(operationId, out var operation) ? operation : null!;

    /// <summary>
    /// Cancels a waiting or running operation; a running one ends as cancelled once it notices.
    /// </summary>
    public async Task<Result> CancelOperation(Guid operationId)
    {
        if (!_operations.TryGetValue(operationId, out var operation))
        {
            return new Failure($"There is no operation {operationId}.");
        }

        // The cases are checked in order. An operation still waiting in the local queue is simply
        // removed. One held by this node's worker, whether running or waiting for resources, is
        // cancelled there. One on another host is cancelled remotely.
        if (_localQueue.HasOperation(operationId) && operation.Status == OperationStatus.Waiting)
        {
            _localQueue.CancelWaitingOperation(operationId);
            await _notificator.NotifyOperationCompleted(operationId);
            await NotifyList();
            return new Success();
        }

        if (Worker.IsRunningOperation(operationId))
        {
            return Worker.CancelOperation(operationId);
        }

        // Only the main node cancels remotely, and only an active operation that has a recorded
        // host; Success here means the request was sent, not that the operation has stopped.
        if (!_isWorkerNode && operation.Status is OperationStatus.Running or OperationStatus.Waiting &&
            !string.IsNullOrEmpty(operation.ProcessingHost))
        {
            await _notificator.CancelOperationRemote(operation);
            return new Success();
        }

        return new Failure($"The operation is {operation.Status} and can't be cancelled.");
    }

    /// <summary>
    /// Marks the operation cancelled and notifies clients, then on the main node frees the slot for
    /// the next waiting work.
    /// </summary>
    public async Task FinishRemoteCancel(Guid operationId)
    {
        await UpdateOperationStatus(operationId, OperationStatus.Cancelled);
        StartNextOnNodes();
    }

    /// <summary>
    /// Gives the host's resources to the operation when no other operation holds them, else
    /// queues the request until they are released.
    /// </summary>
    public async Task RequestHostResources(OperationDto operationDto)
    {
        // A worker node asks the main node, which holds the resource table for all hosts.
        if (_isWorkerNode)
        {
            await _notificator.NotifyRequestHostResources(operationDto);
            return;
        }

        // A missing host is keyed as the empty string, so all such operations share one slot.
        var host = operationDto.ProcessingHost ?? string.Empty;
        lock (_hostResources)
        {
            // When the host is busy, the id joins that host's waiting list and the operation stays
            // on hold until a release grants it.
            if (_hostResources.ContainsKey(host))
            {
                if (!_hostWaiting.TryGetValue(host, out var waiting))
                {
                    _hostWaiting[host] = waiting = new List<Guid>();
                }

                waiting.Add(operationDto.Id);
                return;
            }

            _hostResources[host] = operationDto.Id;
        }

        // The grant happens outside the lock, so starting the operation never runs while the lock
        // is held.
        ResourceGranted(operationDto.Id);
    }

    public async Task ReleaseHostResources(OperationDto operationDto)
    {
        if (_isWorkerNode)
        {
            await _notificator.NotifyReleaseHostResources(operationDto);
            return;
        }

        var host = operationDto.ProcessingHost ?? string.Empty;
        Guid? next = null;
        lock (_hostResources)
        {
            // The id is first removed from the waiting list, so an operation cancelled before it
            // got the resources is never granted them later.
            if (_hostWaiting.TryGetValue(host, out var waiting))
            {
                waiting.Remove(operationDto.Id);
            }

            // Only the current holder can release; a release from any other id frees nothing. The
            // resources pass straight to the first waiter without becoming free in between: if A
            // holds host h and B and C wait, A's release makes B the holder and leaves C first in
            // line.
            if (_hostResources.TryGetValue(host, out var holder) && holder == operationDto.Id)
            {
                _hostResources.Remove(host);
                if (waiting is { Count: > 0 })
                {
                    next = waiting[0];
                    waiting.RemoveAt(0);
                    _hostResources[host] = next.Value;
                }
            }
        }

        if (next != null)
        {
            ResourceGranted(next.Value);
        }
    }

    /// <summary>
    /// Starts an operation whose resources were granted: here when this node runs it, else on
    /// its worker node.
    /// </summary>
    public void ResourceGranted(Guid operationId)
    {
        // If the operation has been deleted meanwhile, there is nothing to start.
        var operation = GetFullOperation(operationId);
        if (operation == null)
        {
            return;
        }

        // The local gateway runs the operation when this is a worker node, when this node's worker
        // already holds it, or when this node is its processing host; otherwise the main node
        // tells the remote worker node.
        if (_isWorkerNode || Worker.IsRunningOperation(operationId) || operation.ProcessingHost == Worker.Host)
        {
            _serviceProvider.GetRequiredService<ILongRunningOperationsGateway>().ResourceGranted(operation);
        }
        else
        {
            // The notice is not awaited, so a failure to send it is not observed here.
            _ = _notificator.NotifyResourcesGranted(operation);
        }
    }

    public bool IsResourceIntensiveOperation(OperationType op) => ResourceIntensive.Contains(op);

    /// <summary>
    /// A worker node that went away takes its operations with it: they fail, and the resources
    /// they held are free again.
    /// </summary>
    public async Task ReleaseWorkerResources(string host)
    {
        // The host's holder and waiting list are dropped outright, without granting the resources
        // to anyone.
        lock (_hostResources)
        {
            _hostResources.Remove(host);
            _hostWaiting.Remove(host);
        }

        // Each active operation recorded on that host fails through SetOperationError, which
        // notifies clients and lets the main node start the next waiting work.
        foreach (var operation in _operations.Values.Where(o => o.ProcessingHost == host &&
                     o.Status is OperationStatus.Running or OperationStatus.Waiting).ToList())
        {
            await SetOperationError(operation.Id, $"The worker node {host} disconnected.");
        }
    }

    public Task AppendProgram(Guid programId, string ttml, bool first, bool last, bool replacePrevious = false)
        => _notificator.NotifyProgramAppended(programId, ttml, first, last, replacePrevious);

    /// <summary>
    /// The next operation waiting that a worker node can recreate, which the asking worker node takes.
    /// </summary>
    public Task<Operation> RequestNextOperation(string nodeUri)
    {
        // The cast requires the concrete LongRunningOperationLocalQueue, whose TryDequeue takes a
        // filter; any other queue type throws InvalidCastException.
        var queue = (LongRunningOperationLocalQueue)_localQueue;
        // Takes the first waiting operation of a type a worker node can recreate, skipping other
        // types, and assigns it to the asking node before it is sent, so later capacity checks
        // count it against that node.
        if (queue.TryDequeue(out var operation, o => RecreatedOnNodes.Contains(o.Type)))
        {
            operation.UpdateProcessingHost(nodeUri);
            return Task.FromResult(operation);
        }

        // Null when nothing suitable is waiting; HandOnToNodes then stops handing out work.
        return Task.FromResult<Operation>(null!);
    }

    /// <summary>
    /// The failure becomes the operation's error, which also frees its slot on the main node.
    /// </summary>
    public async Task HandleOperationEnqueueFailure(Guid operationId, string workerUri, string errorMessage)
        => await SetOperationError(operationId, $"The worker node {workerUri} could not take the operation: {errorMessage}");

    public int FinishedOperations() => Count(OperationStatus.Finished);

    public int RunningOperations() => Count(OperationStatus.Running);

    public int WaitingOperations() => Count(OperationStatus.Waiting);

    public int FailedOperations() => Count(OperationStatus.Failed);

    public int CancelledOperations() => Count(OperationStatus.Cancelled);

    /// <summary>
    /// Counts every stored operation, including ended ones that are not yet deleted.
    /// </summary>
    private int Count(OperationStatus status) => _operations.Values.Count(o => o.Status == status);

    public async Task<Result> PrioritizeOperation(Guid operationId)
    {
        // Fails when the id is not waiting in the local queue; like RequestNextOperation, this
        // needs the concrete queue type.
        if (!((LongRunningOperationLocalQueue)_localQueue).Prioritize(operationId))
        {
            return new Failure("The operation is not waiting.");
        }

        await NotifyList();
        return new Success();
    }
}

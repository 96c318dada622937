/*
 * Routes news about operations between nodes and clients, choosing its path from the load-balance
 * settings at construction. On a worker node, most methods forward their arguments to the export
 * hub and return. On the main node, it updates operations held by the scheduler, writes program
 * TTML into the database in a fresh scope, and notifies project hub clients, either all of them or
 * one project's file-updates group. Program writes are serialized by a one-slot semaphore. Some
 * methods address worker nodes directly through their export hub connection ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obratia.Stanza.LongRunningOperations.Operations;
using Obratia.Stanza.ManagerModel;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.Settings;
using Obratia.Stanza.SignalR;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.LongRunningOperations;

/// <summary>
/// Carries the news of operations. On the main node it keeps the scheduler's operations up to
/// date (progress, errors), writes the programs operations change into the database and tells
/// the clients; on a worker node it sends everything on to the main node through the export hub.
/// </summary>
public class LongRunningOperationsNotificator : ILongRunningOperationsNotificator
{
    private readonly IHubContext<ProjectHub, IUpdatesClient> _projectHubContext;
    private readonly IHubContext<ExportHub, IExportClient> _exportHubContext;
    private readonly IServiceProvider _serviceProvider;
    private readonly ILogger<LongRunningOperationsNotificator> _logger;
    /// <summary>
    /// True only when load balancing is enabled and the role is Worker. With load balancing
    /// disabled, this node always takes the main-node path.
    /// </summary>
    private readonly bool _isWorkerNode;

    /// <summary>
    /// Converters send program changes without waiting for them, so the changes are written one
    /// at a time, in the order they were sent.
    /// </summary>
    private readonly SemaphoreSlim _programWrites = new(1, 1);

    public LongRunningOperationsNotificator(IHubContext<ProjectHub, IUpdatesClient> projectHubContext,
        IHubContext<ExportHub, IExportClient> exportHubContext, IServiceProvider serviceProvider,
        LoadBalanceSettings loadBalanceSettings, ILogger<LongRunningOperationsNotificator> logger)
    {
        _projectHubContext = projectHubContext;
        _exportHubContext = exportHubContext;
        _serviceProvider = serviceProvider;
        _logger = logger;
        _isWorkerNode = loadBalanceSettings is { Enabled: true, Role: LoadBalanceSettings.RoleType.Worker };
    }

    /// <summary>
    /// The scheduler is resolved from the provider on each use instead of being taken in the
    /// constructor.
    /// </summary>
    private ILongRunningOperationsScheduler Scheduler => _serviceProvider.GetRequiredService<ILongRunningOperationsScheduler>();

    /// <summary>
    /// The group name for one project's clients: "file-updates-" followed by the project's Guid.
    /// </summary>
    private static string FileUpdates(Guid projectId) => $"file-updates-{projectId}";

    /// <summary>
    /// Stores a program an operation changed and tells the project's clients.
    /// </summary>
    public async Task UpdateProgram(ProgramDto programDto)
    {
        if (_isWorkerNode)
        {
            await _exportHubContext.Clients.All.UpdateProgram(programDto);
            return;
        }

        // Waits for any earlier UpdateProgram or NotifyProgramAppended call, so writes are applied
        // one after another and do not overwrite each other.
        await _programWrites.WaitAsync();
        try
        {
            // A new scope gives this call a DbContext of its own, separate from any request, and
            // disposes it when the method ends.
            using var scope = _serviceProvider.CreateScope();
            var dbContext = scope.ServiceProvider.GetRequiredService<StanzaDbContext>();
            var program = await dbContext.Programs.Include(p => p.Document).ThenInclude(d => d.Paragraphs)
                .FirstOrDefaultAsync(p => p.Id == programDto.Id);
            if (program == null)
            {
                _logger.LogWarning("Program {programId} no longer exists; its update is dropped", programDto.Id);
                return;
            }

            // Only the TTML from the incoming DTO is stored. The DTO sent to clients is rebuilt
            // from the loaded entity.
            program.Ttml = programDto.Ttml;
            await dbContext.SaveChangesRetryAsync(_logger);
            // Called while the semaphore is still held, so the next write also waits for this
            // notification.
            await NotifyProgramUpdated(ProgramDto.FromProgram(program));
        }
        finally
        {
            _programWrites.Release();
        }
    }

    public async Task NotifyProgramUpdated(ProgramDto programDto)
    {
        if (_isWorkerNode)
        {
            await _exportHubContext.Clients.All.UpdateProgram(programDto);
            return;
        }

        await _projectHubContext.Clients.Group(FileUpdates(programDto.ProjectId)).NotifyProgramUpdated(programDto);
    }

    public async Task NotifyProgramPatched(ProgramPatchDto programPatchDto, Guid projectId)
    {
        await _projectHubContext.Clients.Group(FileUpdates(projectId)).NotifyProgramPatched(programPatchDto);
    }

    /// <summary>
    /// Adds the paragraphs of a TTML chunk to a program: the first chunk of an operation replaces
    /// the program's captions (with the chunk's agents and styling), later ones are appended.
    /// </summary>
    public async Task NotifyProgramAppended(Guid programId, string ttml, bool firstResult, bool lastResult = false, bool replacePrevious = false)
    {
        if (_isWorkerNode)
        {
            await _exportHubContext.Clients.All.AppendProgram(programId, ttml, firstResult, lastResult, replacePrevious);
            return;
        }

        await _programWrites.WaitAsync();
        try
        {
            using var scope = _serviceProvider.CreateScope();
            var dbContext = scope.ServiceProvider.GetRequiredService<StanzaDbContext>();
            var program = await dbContext.Programs.Include(p => p.Document).ThenInclude(d => d.Paragraphs)
                .FirstOrDefaultAsync(p => p.Id == programId);
            if (program == null)
            {
                _logger.LogWarning("Program {programId} no longer exists; its captions are dropped", programId);
                return;
            }

            // The first chunk replaces the stored TTML whole, bringing its agents and styling with
            // it. Later chunks add only their agents and paragraphs to the stored document.
            if (firstResult)
            {
                program.Ttml = ttml;
            }
            else
            {
                var target = new TtmlWrapper(program.Ttml);
                var chunk = new TtmlWrapper(ttml);
                target.AddAgentRange(chunk.Agents);
                // Each paragraph is deep-copied with the XElement copy constructor, so the node
                // added to the target is not the one still parented in the chunk.
                target.AddParagraphRange(chunk.ParagraphWrappers.Select(p => new PElementWrapper(new System.Xml.Linq.XElement(p.XElement))).ToList());
                program.Ttml = target.ToString();
            }

            await dbContext.SaveChangesRetryAsync(_logger);
            await NotifyProgramUpdated(ProgramDto.FromProgram(program));
        }
        finally
        {
            _programWrites.Release();
        }
    }

    /// <summary>
    /// Records the error on the operation and tells the clients of the group (by default the
    /// operation's project).
    /// </summary>
    public async Task SetProjectException(string error, Guid operationId, string clientsGroup = "")
    {
        if (_isWorkerNode)
        {
            await _exportHubContext.Clients.All.SetProjectException(error, clientsGroup, operationId);
            return;
        }

        var operation = Scheduler.GetFullOperation(operationId);
        operation?.UpdateOperationError(error);
        // An explicit clientsGroup takes precedence, and otherwise the operation's project group
        // is used. When the operation is unknown and no group is given, no error is stored and no
        // group is told, but the list is still refreshed.
        var group = !string.IsNullOrEmpty(clientsGroup) ? clientsGroup : operation != null ? FileUpdates(operation.ProjectId) : null;
        if (group != null)
        {
            await _projectHubContext.Clients.Group(group).NotifyProjectException(error);
        }

        // Every client receives the whole operations list again, so the recorded error appears
        // there.
        await UpdateOperationsList(Scheduler.GetAllOperations());
    }

    public async Task ReportOperationProgress(string taskName, float progress, Guid baseOperationId, string clientsGroup)
    {
        if (_isWorkerNode)
        {
            await _exportHubContext.Clients.All.ReportOperationProgressWithName(taskName, progress, baseOperationId, clientsGroup);
            return;
        }

        await _projectHubContext.Clients.Group(clientsGroup).NotifyImportProgress(taskName, progress, baseOperationId);
    }

    public async Task ReportOperationProgress(float progress, Guid operationId)
    {
        if (_isWorkerNode)
        {
            await _exportHubContext.Clients.All.ReportOperationProgress(operationId, progress);
            return;
        }

        var operation = Scheduler.GetFullOperation(operationId);
        if (operation != null)
        {
            // The stored progress is clamped to 0..100 and truncated: 42.9 becomes 42 and 130
            // becomes 100. Clients still receive the unclamped float.
            operation.Progress = (int)Math.Clamp(progress, 0, 100);
        }

        await _projectHubContext.Clients.All.NotifyProjectLongRunningOperationsProgress(operationId, progress);
    }

    public async Task NotifyOperationStarted(OperationDto operationDto)
    {
        if (_isWorkerNode)
        {
            await _exportHubContext.Clients.All.NotifyOperationStarted(operationDto);
            return;
        }

        await _projectHubContext.Clients.All.NotifyLongRunningOperationStart(operationDto);
    }

    public async Task NotifyOperationCompleted(Guid operationId)
    {
        if (_isWorkerNode)
        {
            await _exportHubContext.Clients.All.NotifyOperationCompleted(operationId);
            return;
        }

        await _projectHubContext.Clients.All.NotifyLongRunningOperationFinished(operationId);
    }

    public async Task NotifyOtherOperationIsRunning(string operationType, string client)
    {
        if (_isWorkerNode)
        {
            await _exportHubContext.Clients.All.NotifyOtherOperationIsRunning(operationType, client);
            return;
        }

        // Without a connection id there is no client to address, so nothing is sent.
        if (!string.IsNullOrEmpty(client))
        {
            await _projectHubContext.Clients.Client(client).NotifyOtherLongOperationIsRunning(operationType);
        }
    }

    public async Task UpdateOperationsList(IEnumerable<OperationDto> operationDtos)
    {
        if (_isWorkerNode)
        {
            // Unlike the other methods, a worker node forwards nothing here.
            return;
        }

        await _projectHubContext.Clients.All.NotifyProjectLongRunningOperations(operationDtos.ToList());
    }

    public async Task EnqueueOperationRemote(Operation operation, string hostConnectionId)
    {
        // Only ExportTtml operations have a DTO for worker nodes. Any other type throws
        // NotSupportedException before anything is sent.
        var dto = operation switch
        {
            ExportTtml exportTtml => new ExportTtmlDto(exportTtml),
            _ => throw new NotSupportedException($"{operation.Type} operations are not sent to worker nodes"),
        };
        await _exportHubContext.Clients.Client(hostConnectionId).EnqueueOperationRemotely(dto);
    }

    public async Task SendOperationResult(Guid operationId, OperationResult operationResult)
    {
        // A result of any other type is not sent.
        switch (operationResult)
        {
            case ExportOperationResult export:
                await _exportHubContext.Clients.All.SendExportOperationResult(operationId, export);
                break;
            case NonExportOperationResult nonExport:
                await _exportHubContext.Clients.All.SendNonExportOperationResult(operationId, nonExport);
                break;
        }
    }

    public async Task CancelOperationRemote(Operation operation)
    {
        // An operation with no processing host, or whose host is not among the active nodes, gets
        // no cancel message.
        var connectionId = WorkerConnectionId(operation.ProcessingHost);
        if (connectionId != null)
        {
            await _exportHubContext.Clients.Client(connectionId).CancelRemoteOperation(operation.Id);
        }
    }

    public async Task NotifyRequestHostResources(OperationDto operationDto)
    {
        await _exportHubContext.Clients.All.NotifyRequestHostResources(operationDto);
    }

    public async Task NotifyReleaseHostResources(OperationDto operationDto)
    {
        await _exportHubContext.Clients.All.NotifyReleaseHostResources(operationDto);
    }

    public async Task NotifyResourcesGranted(Operation operation)
    {
        var connectionId = WorkerConnectionId(operation.ProcessingHost);
        if (connectionId != null)
        {
            await _exportHubContext.Clients.Client(connectionId).NotifyResourcesGranted(operation.Id);
        }
    }

    public async Task DeleteOperationResult(OperationDto operationDto)
    {
        var connectionId = WorkerConnectionId(operationDto.ProcessingHost);
        if (connectionId != null)
        {
            await _exportHubContext.Clients.Client(connectionId).DeleteOperationResult(operationDto);
        }
    }

    public async Task NotifyOperationEnqueueFailed(Guid operationId, string workerUri, string errorMessage)
    {
        await _exportHubContext.Clients.All.NotifyOperationEnqueueFailed(operationId, workerUri, errorMessage);
    }

    /// <summary>
    /// The connection of a worker node on this node's export hub, found by the node's address.
    /// </summary>
    private string? WorkerConnectionId(string host)
    {
        if (string.IsNullOrEmpty(host))
        {
            return null;
        }

        // Active nodes are keyed by host address, and each holds the connection id of that worker
        // on the export hub.
        var nodes = _serviceProvider.GetRequiredService<ILoadBalanceNodes>().GetActiveNodes();
        return nodes.TryGetValue(host, out var node) ? node.ExportHubWorkerConnectionId : null;
    }
}

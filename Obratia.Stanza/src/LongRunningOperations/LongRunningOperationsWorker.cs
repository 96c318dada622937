using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Obratia.Stanza.LongRunningOperations.Operations;
using Obratia.Stanza.ManagerModel;
using Obratia.Stanza.Settings;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.LongRunningOperations;

/// <summary>
/// Runs the operations of this node's queue, at most MaxConcurrentJobs at a time. An operation
/// that needs the host's resources (speech and translation) first asks the scheduler for them
/// and runs once they are granted. The worker also drops finished operations, and their files,
/// once they are older than the DeleteAfter setting.
/// </summary>
public class LongRunningOperationsWorker : BackgroundService
{
    private static readonly TimeSpan CleanUpInterval = TimeSpan.FromMinutes(1);

    private readonly IServiceProvider _serviceProvider;
    private readonly WorkersSettings _workersSettings;
    private readonly LoadBalanceSettings _loadBalanceSettings;
    private readonly IOptionsMonitor<LongRunningOperationsSettings> _settings;
    private readonly ILogger<LongRunningOperationsWorker> _logger;
    private readonly ConcurrentDictionary<Guid, Operation> _running = new();
    private readonly object _lock = new();
    private string? _host;

    public LongRunningOperationsWorker(IServiceProvider serviceProvider, WorkersSettings workersSettings,
        LoadBalanceSettings loadBalanceSettings, IOptionsMonitor<LongRunningOperationsSettings> settings,
        ILogger<LongRunningOperationsWorker> logger)
    {
        _serviceProvider = serviceProvider;
        _workersSettings = workersSettings;
        _loadBalanceSettings = loadBalanceSettings;
        _settings = settings;
        _logger = logger;
    }

    private ILongRunningOperationsScheduler Scheduler => _serviceProvider.GetRequiredService<ILongRunningOperationsScheduler>();

    private LongRunningOperationLocalQueue Queue => (LongRunningOperationLocalQueue)_serviceProvider.GetRequiredService<ILongRunningOperationLocalQueue>();

    /// <summary>
    /// The address of this node, which operations record as their processing host: the address a
    /// worker node was given, else the first address the server listens on (a wildcard host
    /// given as localhost).
    /// </summary>
    public string Host
    {
        get
        {
            if (_host != null)
            {
                return _host;
            }

            var address = _loadBalanceSettings.RedirectUri;
            if (string.IsNullOrEmpty(address))
            {
                var server = _serviceProvider.GetService<IServer>();
                address = server?.Features.Get<IServerAddressesFeature>()?.Addresses.FirstOrDefault() ?? "http://localhost";
            }

            var uri = new UriBuilder(address.Replace("://*", "://localhost").Replace("://+", "://localhost"));
            if (uri.Host is "0.0.0.0" or "[::]" or "::")
            {
                uri.Host = "localhost";
            }

            return _host = uri.Uri.ToString().TrimEnd('/');
        }
    }

    private int Capacity => Math.Max(1, _workersSettings.MaxConcurrentJobs);

    /// <summary>
    /// Starts waiting operations while there is room: first on the worker nodes connected to this
    /// node, then here.
    /// </summary>
    public void TryStartNext()
    {
        lock (_lock)
        {
            HandOnToNodes();
            while (_running.Count < Capacity && Queue.TryDequeue(out var operation))
            {
                _running[operation.Id] = operation;
                operation.UpdateProcessingHost(Host);
                if (Scheduler.IsResourceIntensiveOperation(operation.Type))
                {
                    // Runs once the scheduler grants the host's resources (ProcessOperationNow).
                    _ = Scheduler.RequestHostResources(OperationDto.ToDto(operation));
                }
                else
                {
                    _ = Run(operation);
                }
            }
        }
    }

    /// <summary>
    /// Hands waiting operations to the worker nodes whose export connection stands, each up to the
    /// MaxConcurrentJobs it reported; the scheduler gives each node the next operation it can run.
    /// </summary>
    private void HandOnToNodes()
    {
        var scheduler = Scheduler;
        var loadBalanceNodes = _serviceProvider.GetRequiredService<ILoadBalanceNodes>();
        var activeNodes = loadBalanceNodes.GetActiveNodes();
        var nodesConnectionIds = loadBalanceNodes.GetNodesConnectionIds();
        if (nodesConnectionIds.Count == 0)
        {
            return;
        }

        var handedOn = scheduler.GetAllOperations().Where(o => !string.IsNullOrEmpty(o.ProcessingHost) &&
            (o.Status == nameof(OperationStatus.Running) || o.Status == nameof(OperationStatus.Waiting))).ToList();
        foreach (var (nodeUri, connectionId) in nodesConnectionIds)
        {
            var capacity = activeNodes.TryGetValue(nodeUri, out var node) ? node.MaxConcurrentJobs : 1;
            var busy = handedOn.Count(o => o.ProcessingHost == nodeUri);
            for (; busy < capacity; busy++)
            {
                var operation = scheduler.RequestNextOperation(nodeUri).GetAwaiter().GetResult();
                if (operation == null)
                {
                    return;
                }

                _ = EnqueueOnNode(operation, nodeUri, connectionId);
            }
        }
    }

    private async Task EnqueueOnNode(Operation operation, string nodeUri, string connectionId)
    {
        try
        {
            await _serviceProvider.GetRequiredService<ILongRunningOperationsNotificator>().EnqueueOperationRemote(operation, connectionId);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Operation {id} ({type}) could not be sent to {node}", operation.Id, operation.Type, nodeUri);
            await Scheduler.HandleOperationEnqueueFailure(operation.Id, nodeUri, e.Message);
        }
    }

    /// <summary>
    /// Runs an operation whose host resources were granted.
    /// </summary>
    public Result ProcessOperationNow(Operation operation)
    {
        if (operation.Status != OperationStatus.Waiting)
        {
            return new Failure($"The operation is {operation.Status}.");
        }

        _running[operation.Id] = operation;
        _ = Run(operation);
        return new Success();
    }

    public bool IsRunningOperation(Guid operationId) => _running.ContainsKey(operationId);

    /// <summary>
    /// Cancels an operation running here; it ends as cancelled once it notices.
    /// </summary>
    public Result CancelOperation(Guid operationId)
    {
        if (!_running.TryGetValue(operationId, out var operation))
        {
            return new Failure("The operation is not running on this node.");
        }

        operation.CancellationTokenSource.Cancel();
        // An operation still waiting for its resources never started, so it ends here.
        if (operation.Status == OperationStatus.Waiting)
        {
            _running.TryRemove(operationId, out _);
            _ = Scheduler.UpdateOperationStatus(operationId, OperationStatus.Cancelled);
            _ = Scheduler.ReleaseHostResources(OperationDto.ToDto(operation));
        }

        return new Success();
    }

    private async Task Run(Operation operation)
    {
        var scheduler = Scheduler;
        try
        {
            if (operation.IsExportOperation)
            {
                PrepareExportFile(operation);
            }

            operation.UpdateOperationStatus(OperationStatus.Running);
            await scheduler.OperationStarted(OperationDto.ToDto(operation));

            var result = await Task.Run(operation.Start, operation.CancellationToken);
            operation.CancellationToken.ThrowIfCancellationRequested();
            operation.UpdateOperationResult(result);

            if (operation.IsExportOperation && operation.ExportLocation?.IsVantageWorkflow == true)
            {
                await _serviceProvider.GetRequiredService<IVantageWorkflowSubmit>().SubmitOperationResult(operation);
            }

            await scheduler.UpdateOperationResult(operation.Id, result, false);
            await scheduler.OperationCompleted(operation.Id);
        }
        catch (Exception) when (operation.CancellationToken.IsCancellationRequested)
        {
            _logger.LogInformation("Operation {id} ({type}) cancelled", operation.Id, operation.Type);
            await scheduler.UpdateOperationStatus(operation.Id, OperationStatus.Cancelled);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Operation {id} ({type}) failed", operation.Id, operation.Type);
            await scheduler.SetOperationError(operation.Id, e.Message);
        }
        finally
        {
            _running.TryRemove(operation.Id, out _);
            if (scheduler.IsResourceIntensiveOperation(operation.Type))
            {
                await scheduler.ReleaseHostResources(OperationDto.ToDto(operation));
            }

            TryStartNext();

            if (operation.IsExportOperation && Path.IsPathRooted(operation.FileNameFullWithoutExtension))
            {
                File.Delete(operation.FileNameFullWithoutExtension + ".claimed");
            }
        }
    }

    /// <summary>
    /// Gives an export its file name in the export location, numbered when files of that name
    /// exist there already ("show_export", then "show_export_1"). A location that does not exist
    /// fails the export. The name is held by a ".claimed" file until the export has written its
    /// own, so an export that starts meanwhile, here or on another node, takes the next number.
    /// </summary>
    private static void PrepareExportFile(Operation operation)
    {
        var location = operation.ExportLocation ?? new ExportLocation();
        if (location.IsUncPath)
        {
            ExportLocation.AuthenticateUncExportLocation(location);
        }

        if (string.IsNullOrWhiteSpace(location.Path) || !Directory.Exists(location.Path))
        {
            throw new DirectoryNotFoundException($"The export location '{location.Name}' ({location.Path}) does not exist.");
        }

        var name = string.IsNullOrWhiteSpace(operation.ResolvedExportFileName) ? "export" : operation.ResolvedExportFileName;
        var candidate = name;
        for (var n = 1; Directory.EnumerateFileSystemEntries(location.Path, candidate + ".*").Any() || !Claim(Path.Combine(location.Path, candidate)); n++)
        {
            candidate = $"{name}_{n}";
        }

        operation.SetUniqueFilename(Path.Combine(location.Path, candidate));
    }

    /// <summary>
    /// Creates the claim of an export file name; false when another export created it first.
    /// </summary>
    private static bool Claim(string path)
    {
        try
        {
            File.Open(path + ".claimed", FileMode.CreateNew).Dispose();
            return true;
        }
        catch (IOException) when (File.Exists(path + ".claimed"))
        {
            return false;
        }
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        // A node that connects (or gets its export connection) can take operations that wait.
        _serviceProvider.GetRequiredService<ILoadBalanceNodes>().OnNodeAdded += (_, _) => TryStartNext();
        while (!stoppingToken.IsCancellationRequested)
        {
            try
            {
                await Task.Delay(CleanUpInterval, stoppingToken);
                var scheduler = Scheduler;
                var expiry = DateTime.Now - _settings.CurrentValue.DeleteAfter;
                foreach (var expired in scheduler.GetAllOperations().Where(o =>
                             o.Modified < expiry && o.Status != nameof(OperationStatus.Running) && o.Status != nameof(OperationStatus.Waiting)).ToList())
                {
                    await scheduler.DeleteOperationResult(expired.Id, expired.ProjectId);
                }
            }
            catch (OperationCanceledException)
            {
                break;
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Clean-up of old operations failed");
            }
        }
    }
}

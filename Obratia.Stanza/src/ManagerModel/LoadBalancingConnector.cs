using System.Diagnostics;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using Microsoft.AspNetCore.Http.Connections.Client;
using Microsoft.AspNetCore.SignalR;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Locations.Aliases;
using Obratia.Stanza.AppSettings;
using Obratia.Stanza.AppSettings.ExportLocationsBroadcasting;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.LongRunningOperations.Operations;
using Obratia.Stanza.Settings;
using Obratia.Stanza.SignalR;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.ManagerModel;

public class LoadBalancingConnector: ILoadBalancingConnector
{
	private readonly ILongRunningOperationsScheduler _longRunningOperationsScheduler;
	private readonly AppSettings.IStanzaSettingsWriter _stanzaSettingsWriter;
	private readonly IHubContext<ExportHub, IExportClient> _exportHubContext;
	/// <summary>
	/// Supplies MainNode, WorkersNodes and Role, which decide which side of the link this instance
	/// plays.
	/// </summary>
	private readonly LoadBalanceSettings _loadBalanceSettings;
	private readonly ILogger<LoadBalancingConnector> _logger;
	/// <summary>
	/// Registry of connected nodes keyed by redirect URI, holding each node's hub connections,
	/// loaded media, connection id and job limit.
	/// </summary>
	private readonly ILoadBalanceNodes _loadBalanceNodes;
	private readonly IServiceProvider _serviceProvider;
	/// <summary>
	/// Informational version of the entry assembly, compared for equality with the peer's version
	/// on both sides of the handshake; it is null when the attribute is absent.
	/// </summary>
	private readonly string? _version;
	private readonly IExportLocationsBroadcaster _exportLocationsBroadcaster;
	private readonly ILocationAliasesBroadcaster _locationAliasesBroadcaster;
	private readonly WorkersSettings _workersSettings;
	private readonly IConfiguration _configuration;

	/// <summary>
	/// Builds the options callback shared by all four hub connections made here; the main-node side
	/// calls it with no token.
	/// </summary>
	private Action<HttpConnectionOptions> ConfigureHttpConnectionDelegate(string? token = null)
	{
		return options =>
		{
			options.WebSocketConfiguration = conf => {
				conf.RemoteCertificateValidationCallback = (_, _, _, _) => true;
			};
			options.HttpMessageHandlerFactory = a =>
				new HttpClientHandler
				{
					ServerCertificateCustomValidationCallback = delegate { return true; }
				};
			// A null token, as when GetMainNodeToken timed out or got 401, is sent as an empty
			// string rather than failing the provider.
			options.AccessTokenProvider = () => Task.FromResult(token ?? "");
		};
	}		

	public LoadBalancingConnector(
		ILoadBalanceNodes loadBalanceNodes,
		ILongRunningOperationsScheduler longRunningOperationsScheduler,
		IStanzaSettingsWriter stanzaSettingsWriter,
		IHubContext<ExportHub, IExportClient> exportHubContext,
		LoadBalanceSettings loadBalanceSettings,
		ILogger<LoadBalancingConnector> logger,
		IExportLocationsBroadcaster exportLocationsBroadcaster,
		ILocationAliasesBroadcaster locationAliasesBroadcaster,
		IServiceProvider serviceProvider,
		WorkersSettings workersSettings,
		IConfiguration configuration)
	{
		_loadBalanceNodes = loadBalanceNodes;
		_longRunningOperationsScheduler = longRunningOperationsScheduler;
		_stanzaSettingsWriter = stanzaSettingsWriter;
		_exportHubContext = exportHubContext;
		_logger = logger;
		_loadBalanceSettings = loadBalanceSettings;
		_serviceProvider = serviceProvider;
		_exportLocationsBroadcaster = exportLocationsBroadcaster;
		_locationAliasesBroadcaster = locationAliasesBroadcaster;
		_workersSettings = workersSettings;
		_configuration = configuration;

		// A missing entry assembly throws at construction, so version checks never run against an
		// unset assembly.
		_version = (System.Reflection.Assembly.GetEntryAssembly() ?? throw new InvalidOperationException())
			.GetCustomAttribute<System.Reflection.AssemblyInformationalVersionAttribute>()
			?.InformationalVersion;
	}

	private string GetMainNodeToken(string mainNodeRedirectUri, string myUri, TimeSpan timeout)
	{	//We send request until we get the response or the timeout has elapsed. This blocks - Startup until then.
		//Why? We need main node's token to make connection with hubs.
		//Another approach could be to make connection with hubs with empty token and then wait for NotifyUnlocked
		// which could provide this worker node the new token.
		string request = mainNodeRedirectUri + "/worker/token?name=" + HttpUtility.UrlEncode(myUri);
		// An optional configured workerKey is passed to the main node along with this node's
		// encoded URI.
		string? key = _configuration.GetValue<string>("workerKey");
		if (!string.IsNullOrEmpty(key))
		{
			request += "&key="+key;
		}

		// The loop retries once per second on any non-success status or exception, and it returns
		// null only on timeout or 401. With a 30 second timeout that is at most about 30 attempts,
		// fewer if requests are slow. With TimeSpan.MaxValue the elapsed check never ends the
		// loop, so only success or 401 stops it.
		return Task.Run(async () =>
		{
			Stopwatch sw = new Stopwatch();
			sw.Start();

			while (sw.Elapsed < timeout)
			{
				try
				{
					var res = await HttpAnyCertificate.Client.GetAsync(request);
					if (res.IsSuccessStatusCode)
					{
						string token = await res.Content.ReadAsStringAsync();
						return token;
					}

					if (res.StatusCode == HttpStatusCode.Unauthorized)
					{	//401 - probably wrong workerKey - waiting wont help - bail out
						break;
					}
				}
				catch (Exception)
				{
				}

				await Task.Delay(TimeSpan.FromSeconds(1));
			}

			return null;
		}).Result;
	}

	public void ConnectWithMainNode(bool isLocalWorker, string myUri)
	{
		// A worker cannot connect without a configured main node.
		if (_loadBalanceSettings.MainNode == null)
		{
			throw new ArgumentNullException();
		}
		
		var mainNode = _loadBalanceSettings.MainNode;
		// Trailing slashes are removed so the appended "/worker/token" and "/hubs/..." paths do
		// not get a double slash.
		string mainNodeUri = _loadBalanceSettings.MainNode.RedirectUri.TrimEnd('/');

		_logger.LogTrace("main node uri: {uri}", mainNodeUri);
		
		string? token = GetMainNodeToken(mainNodeUri, myUri, 
			isLocalWorker 
				? TimeSpan.FromSeconds(30)			//Worker is on the same machine - it should login fairly quick, otherwise fail
				: TimeSpan.MaxValue);				//Remote worker, try until success
		_logger.LogTrace("hub token received: {received}", !string.IsNullOrEmpty(token));
		
		HubConnection managerHubConnection = new HubConnectionBuilder()
			.WithUrl(mainNodeUri + "/hubs/manager", ConfigureHttpConnectionDelegate(token))
			.Build();
		// If the SignalR handshake takes longer than 5 seconds, StartAsync fails and
		// StartHubUntilConnected retries after a second.
		managerHubConnection.HandshakeTimeout = TimeSpan.FromSeconds(5);

		HubConnection exportHubConnection =
			new HubConnectionBuilder()
				.AddNewtonsoftJsonProtocol(options =>
				{
					// The export hub payloads are polymorphic operation DTOs, so the worker side
					// deserializes them with OperationConverter and reads enums as strings.
					options.PayloadSerializerSettings.Converters.Add(new OperationConverter());
					options.PayloadSerializerSettings.Converters.Add(new StringEnumConverter());
				})
				.WithUrl(mainNodeUri + "/hubs/export", ConfigureHttpConnectionDelegate(token))
				.Build();
		exportHubConnection.HandshakeTimeout = TimeSpan.FromSeconds(5);

		// A scope is created per message to resolve the provider; if none is registered, the
		// message is ignored.
		managerHubConnection.On<string>("UnloadFileFromWorker", filePath =>
		{
			using (var scope = _serviceProvider.CreateScope())
			{
				IManagerModelProviderWithLoadBalancing? managerModelProvider =
					scope.ServiceProvider.GetService<IManagerModelProviderWithLoadBalancing>();
				managerModelProvider?.TryUnloadFile(new FileIdentifier(filePath, false));
			}
		});

		managerHubConnection.On<DateTime, List<AliasWrapper>>("UpdateLocationAliases", async (updateTimestamp, aliases) =>
		{
			_logger.LogInformation("Received location aliases update with timestamp: {Timestamp}", updateTimestamp);

			// A newer timestamp is stored and rebroadcast to this node's own clients, an older one
			// is only logged, and an equal one is silently dropped.
			if (updateTimestamp > _stanzaSettingsWriter.GetLocationAliasesTimestamp())
			{
				_logger.LogDebug("Updating location aliases");
				_stanzaSettingsWriter.SynchronizeAliases(aliases, updateTimestamp);
				await _locationAliasesBroadcaster.BroadcastUpdatedLocationAliases(updateTimestamp, aliases);
			}
			// strictly less than to allow for equal timestamps
			else if (updateTimestamp < _stanzaSettingsWriter.GetLocationAliasesTimestamp())
			{
				_logger.LogDebug("Received location aliases have timestamp older than locally stored");
			}
		});

		managerHubConnection.On<DateTime, List<ExportLocation>>("UpdateExportLocations", async (updateTimestamp, exportLocations) =>
		{
			_logger.LogInformation("Received export locations update with timestamp: {Timestamp}", updateTimestamp);

			// Same timestamp rule as the alias update: apply only when strictly newer than the
			// stored export-locations timestamp.
			if (updateTimestamp > _stanzaSettingsWriter.GetExportLocationsTimestamp())
			{
				_logger.LogDebug("Updating export locations");
				_stanzaSettingsWriter.SynchronizeExportLocations(exportLocations, updateTimestamp);
				await _exportLocationsBroadcaster.BroadcastUpdatedExportLocations(updateTimestamp, exportLocations);
			}
				// strictly less than to allow for equal timestamps
			else if (updateTimestamp < _stanzaSettingsWriter.GetExportLocationsTimestamp())
			{
				_logger.LogDebug("Received export locations have timestamp older than locally stored");
			}
		});

		// Restarts both connections even though only the manager hub closed;
		// StartHubUntilConnected skips a hub that is still Connected. A local worker is not
		// restarted.
		managerHubConnection.Closed += _ =>
		{
			//Service shutting down
			if (!isLocalWorker)
			{
				// keep trying to connect with the main node
				StartConnection(managerHubConnection, exportHubConnection, mainNode!, isLocalWorker);
			}

			return Task.CompletedTask;
		};

		// A version mismatch throws before UpdateIdTask starts, so this worker is never registered
		// by connection id. The returned task is not awaited and runs alongside the handler.
		exportHubConnection.On<string>("RegisterWorkerConnection", version =>
		{
			_logger.LogDebug("Connected to Main node's Export Hub. Main Node's version: {version}.", version);
			if (_version != version)
			{
				_logger.LogCritical("Main Node version {mainNodeVersion} doesn't match current version {workerVersion}", version, _version);
				throw new Exception("Versions do not match.");
			}
			var updateIdTask = UpdateIdTask(managerHubConnection, exportHubConnection, mainNode, isLocalWorker);
		});

		// A failure is broadcast through this worker's own export hub with myUri, so the main
		// node's NotifyOperationEnqueueFailed handler can tell which worker failed.
		exportHubConnection.On<SpecificOperationDto>("EnqueueOperationRemotely", async (SpecificOperationDto payload) =>
		{
			try
			{
				await _longRunningOperationsScheduler.RecreateOperation(payload);
			}
			catch (Exception e)
			{
				_logger.LogError(e, "Failed to enqueue remote operation: {@payload} {message} {trace}",
					payload, e.Message, e.StackTrace);
				await _exportHubContext.Clients.All.NotifyOperationEnqueueFailed(payload.Id, myUri, e.Message);
			}
		});

		exportHubConnection.On<Guid>("CancelRemoteOperation", async (id) =>
		{
			try
			{
				// FinishRemoteCancel is sent back only when the scheduler returns Success; any
				// other result sends nothing.
				if (await _longRunningOperationsScheduler.CancelOperation(id) is Success)
				{
					await _exportHubContext.Clients.All.FinishRemoteCancel(id);
				}
			}
			catch (Exception e)
			{
				_logger.LogError(e, "Failed to cancel remote operation");
			}
		});

		exportHubConnection.On<Guid>("NotifyResourcesGranted", (id) =>
		{
			_longRunningOperationsScheduler.ResourceGranted(id);
		});

		exportHubConnection.On<OperationDto>("DeleteOperationResult", async (operationDto) =>
		{
			await _longRunningOperationsScheduler.DeleteOperationResult(operationDto.Id, operationDto.ProjectId);
		});

		exportHubConnection.Closed += _ =>
		{
			//Service shutting down
			if (!isLocalWorker)
			{
				// keep trying to connect with the main node
				StartConnection(managerHubConnection, exportHubConnection, mainNode!, isLocalWorker);
			}

			return Task.CompletedTask;
		};
			
		StartConnection(managerHubConnection, exportHubConnection, mainNode, isLocalWorker);
	}

	/// <summary>
	/// The worker's half of the id handshake. It broadcasts its export connection id and version
	/// through its own export hub, where the main node's client connection handles
	/// UpdateNodeExportConnectionId. It repeats this every second for up to 30 seconds until the
	/// main node acknowledges. For example, if the reply arrives after the third send, three sends
	/// are made and the worker settings are then reported. Without a reply, both hubs are stopped
	/// and a remote worker reconnects.
	/// </summary>
	private async Task UpdateIdTask(HubConnection managerHubConnection, HubConnection exportHubConnection, 
		LoadBalanceSettings.Node mainNode, bool isLocalWorker)
	{
		bool received = false;
		// The handler is registered before the first send so an early acknowledgement is not
		// missed. It is disposed in finally so repeated reconnects do not pile up handlers.
		IDisposable handler = exportHubConnection.On<bool>("ReceivedExportConnectionId", () => received = true);
		try
		{
			Stopwatch sw = new Stopwatch();
			sw.Start();
			while (!received && sw.Elapsed < TimeSpan.FromSeconds(30))
			{
				await _exportHubContext.Clients.All.UpdateNodeExportConnectionId(exportHubConnection.ConnectionId, _version);
				if (!received)
				{
					await Task.Delay(TimeSpan.FromSeconds(1));
				}
			}

			if (!received)
			{
				_logger.LogCritical("ConnectionId not received");
				StopConnection(managerHubConnection, exportHubConnection, mainNode.RedirectUri,
					TimeSpan.FromSeconds(30));
				if (!isLocalWorker)
				{
					// keep trying to connect with the main node
					StartConnection(managerHubConnection, exportHubConnection, mainNode, isLocalWorker);
				}
			}
			else
			{
				// Sent only after the main node has recorded this connection id; the main node's
				// ReportWorkerSettings handler stores the job limit per node.
				await _exportHubContext.Clients.All.ReportWorkerSettings(_workersSettings.MaxConcurrentJobs);
			}
		}
		finally
		{
			handler.Dispose();
		}
	}

	public void ConnectWithWorkers()
	{
		// Every configured worker is treated as remote, so each one retries its connection without
		// end.
		foreach (var workerNode in _loadBalanceSettings.WorkersNodes) {
			ConnectWithWorker(workerNode, false);
		}
	}

	public void ConnectWithWorker(LoadBalanceSettings.Node node, bool isLocalWorker)
	{
		// Registry calls below use node.RedirectUri as given, not this trimmed uri.
		string uri = node.RedirectUri.TrimEnd('/');
		HubConnection managerHubConnection = new HubConnectionBuilder()
			.WithUrl(uri + "/hubs/manager", ConfigureHttpConnectionDelegate())
			.Build();
		managerHubConnection.HandshakeTimeout = TimeSpan.FromSeconds(5);

		HubConnection exportHubConnection =
			new HubConnectionBuilder()
				.WithUrl(uri + "/hubs/export", ConfigureHttpConnectionDelegate())
				.Build();
		exportHubConnection.HandshakeTimeout = TimeSpan.FromSeconds(5);
        
		managerHubConnection.On<LoadedMedia>("AddMedia", (loadedMedia) =>
		{
			_loadBalanceNodes.AddNodeLoadedMedia(node.RedirectUri, loadedMedia, isLocalWorker);
		});
        
		managerHubConnection.On<string>("RemoveMedia", (path) =>
		{
			_loadBalanceNodes.RemoveNodeLoadedMedia(node.RedirectUri, path, node.Host, isLocalWorker);
			// Besides updating the registry, cached tokens for the removed path are dropped on the
			// ManagerModelProvider resolved from the root provider.
			_serviceProvider.GetRequiredService<ManagerModelProvider>().DropCachedTokens(path);
		});	
        
		exportHubConnection.On<string, string>("UpdateNodeExportConnectionId", async (connectionId, version) =>
		{
			_logger.LogTrace("Received Worker's connection request. Connection Id: {connectionId}, Worker's version: {version}",
			                              connectionId, version);
			// On a mismatch the connection stays open, but the id is not recorded and no
			// acknowledgement is sent, so the worker's UpdateIdTask times out after 30 seconds and
			// stops the connection.
			if (_version != version)
			{
				_logger.LogError("Cannot connect {node} - Worker version {workerVersion} doesn't match current version {mainNodeVersion}.", 
					node.Host, version, _version);
			}
			else
			{
				_loadBalanceNodes.UpdateNodeConnectionId(node.RedirectUri, connectionId);
				// The acknowledgement goes to the worker's client connection on this node's export
				// hub, identified by the id the worker sent.
				await _exportHubContext.Clients.Client(connectionId).ReceivedExportConnectionId();
			}
		});
        
		exportHubConnection.On<int>("ReportWorkerSettings", maxConcurrentJobs =>
		{
			_logger.LogInformation("Worker {host} reported MaxConcurrentJobs={maxConcurrentJobs}", 
				node.RedirectUri, maxConcurrentJobs);
			_loadBalanceNodes.UpdateNodeMaxConcurrentJobs(node.RedirectUri, maxConcurrentJobs);
		});
	    
	    exportHubConnection.On<Guid, float>("ReportOperationProgress",
		    _longRunningOperationsScheduler.ReportOperationProgress);
	    exportHubConnection.On<string, float, Guid, string>("ReportOperationProgressWithName",
		    _longRunningOperationsScheduler.ReportOperationProgress);
	    exportHubConnection.On<ProgramDto>("UpdateProgram", async (ProgramDto program) =>
	    {
		    // A worker passes the program to its scheduler; any other role rebroadcasts it to
		    // clients of its own export hub.
		    if (_loadBalanceSettings.Role == LoadBalanceSettings.RoleType.Worker)
		    {
			    await _longRunningOperationsScheduler.NotifyProgramUpdated(program);
		    }
		    else
		    {
			    await _exportHubContext.Clients.All.UpdateProgram(program);
		    }
	    });
	    exportHubConnection.On<string, string, Guid>("SetProjectException", async (error, clientsGroup, operationId) =>
	    {
		    await _longRunningOperationsScheduler.SetOperationError(operationId, error, clientsGroup);
	    });
	    exportHubConnection.On<OperationDto>("NotifyOperationStarted",
		    _longRunningOperationsScheduler.OperationStarted);
	    exportHubConnection.On<Guid>("NotifyOperationCompleted",
		    _longRunningOperationsScheduler.OperationCompleted);
	    exportHubConnection.On<string, string>("NotifyOtherOperationIsRunning",
		    _longRunningOperationsScheduler.OtherOperationIsRunning);
	    exportHubConnection.On<Guid, ExportOperationResult>("SendExportOperationResult", async (operationId, operationResult) =>
	    {
		    await _longRunningOperationsScheduler.UpdateOperationResult(operationId, operationResult, true);
	    });
	    exportHubConnection.On<Guid, NonExportOperationResult>("SendNonExportOperationResult", async (operationId, operationResult) =>
	    {
		    await _longRunningOperationsScheduler.UpdateOperationResult(operationId, operationResult, true);
	    });
	    exportHubConnection.On<Guid>("FinishRemoteCancel",
		    _longRunningOperationsScheduler.FinishRemoteCancel);
	    exportHubConnection.On<OperationDto>("NotifyRequestHostResources", async (operation) =>
	    {
		    await _longRunningOperationsScheduler.RequestHostResources(operation);
	    });
	    exportHubConnection.On<OperationDto>("NotifyReleaseHostResources", async (operation) =>
	    {
		    await _longRunningOperationsScheduler.ReleaseHostResources(operation);
	    });
	    exportHubConnection.On<Guid, string, bool, bool, bool>("AppendProgram",
		    _longRunningOperationsScheduler.AppendProgram);
	    exportHubConnection.On<Guid, string, string>("NotifyOperationEnqueueFailed",
		    async (operationId, workerUri, errorMessage) =>
	    {
		    _logger.LogError("Worker {uri} failed to enqueue operation {id}: {error}", 
			    workerUri, operationId, errorMessage);
		    await _longRunningOperationsScheduler.HandleOperationEnqueueFailure(operationId, workerUri, errorMessage);
		});

		// The node is dropped from the registry before a remote worker is reconnected;
		// StartConnection adds it back once both hubs are up.
		managerHubConnection.Closed += _ =>
		{
			_loadBalanceNodes.RemoveNode(node.RedirectUri);
			if (!isLocalWorker)
			{
				// keep trying to connect with the worker node
				StartConnection(managerHubConnection, exportHubConnection, node, isLocalWorker);
			}

			return Task.CompletedTask;
		};

		// Worker resources are released first because operations in progress on that worker cannot
		// continue, then the node is removed, then a remote worker is reconnected.
		exportHubConnection.Closed += async (_) =>
		{
			// any operations in progress on the worker cannot be continued
			await _longRunningOperationsScheduler.ReleaseWorkerResources(node.RedirectUri);

			await _loadBalanceNodes.RemoveNode(node.RedirectUri);
			if (!isLocalWorker)
			{
				// keep trying to connect with the worker node
				StartConnection(managerHubConnection, exportHubConnection, node, isLocalWorker);
			}
		};
			
		StartConnection(managerHubConnection, exportHubConnection, node, isLocalWorker);
	}

	public void DisconnectWorker(string redirectUri)
	{
		// An unknown URI yields a default pair whose Value is null, so nothing is stopped.
		var workerNode = _loadBalanceNodes.GetActiveNodes()
			.FirstOrDefault(n => n.Key == redirectUri);

		if (workerNode.Value == null)
		{
			return;
		}

		StopConnection(workerNode.Value.ManagerHubConnection, workerNode.Value.ExportHubConnection, redirectUri, 
			TimeSpan.FromSeconds(30));
	}

	/// <summary>
	/// Local peers get 30 seconds to connect; remote peers get TimeSpan.MaxValue, so they retry
	/// without end.
	/// </summary>
	private void StartConnection(HubConnection managerHubConnection, HubConnection exportHubConnection, 
		LoadBalanceSettings.Node node, bool isLocalWorker)
	{
		StartConnection(managerHubConnection, exportHubConnection, node, 
			isLocalWorker ? TimeSpan.FromSeconds(30) : TimeSpan.MaxValue, isLocalWorker);
	}
    
	private async Task StartHubUntilConnected(HubConnection hub, TimeSpan timeout)
	{
		Stopwatch sw = new Stopwatch();
		sw.Start();
		
		// A successful StartAsync leaves the hub Connected and ends the loop; each failure waits
		// one second before the next try.
		while (sw.Elapsed < timeout && hub.State != HubConnectionState.Connected)
		{
			try
			{
				await hub.StartAsync();
			}
			catch (Exception)
			{
				// wait and try again
				await Task.Delay(TimeSpan.FromSeconds(1));
			}
		}

		// Reached only when the timeout passed without a connection; the exception fails the task
		// that StartConnection waits on.
		if (hub.State != HubConnectionState.Connected)
		{
			throw new Exception("failed to connect hub");
		}
	}
	
	private async Task StopHubUntilDisconnected(HubConnection? hub, TimeSpan timeout)
	{
		// Stopping a hub that was never created is a no-op.
		if (hub is null)
		{
			// We called StopHubUntilDisconnected on hub that we never connected with.
			return;
		}
		
		Stopwatch sw = new Stopwatch();
		sw.Start();
		
		// Only a Connected hub is stopped; a failed stop is retried after 100 milliseconds until
		// the timeout.
		while (sw.Elapsed < timeout && hub.State == HubConnectionState.Connected)
		{
			try
			{
				await hub.StopAsync();
			}
			catch (Exception)
			{
				// wait and try again
				await Task.Delay(TimeSpan.FromMilliseconds(100));
			}
		}

		if (hub.State == HubConnectionState.Connected)
		{
			throw new Exception("failed to disconnect hub");
		}
	}
	
	private void StartConnection(HubConnection managerHubConnection, HubConnection exportHubConnection, 
		LoadBalanceSettings.Node node, TimeSpan timeout, bool isLocalWorker)
	{
		// Runs in the background so callers, including Closed handlers, return at once.
		// Task.WaitAll starts both hubs at the same time and blocks until both finish; if either
		// throws, WaitAll throws an AggregateException, the node is not registered, and the
		// exception stays inside the unawaited task.
		Task.Run(async () =>
		{
			Task.WaitAll(new[] { StartHubUntilConnected(managerHubConnection, timeout),
				StartHubUntilConnected(exportHubConnection, timeout) });

			if (node != null)
			{
				// Both connections are recorded under the node's RedirectUri only once both hubs
				// are connected.
				await _loadBalanceNodes.AddOrOverrideNode(node.RedirectUri, managerHubConnection, exportHubConnection, 
					isLocalWorker);
			}
		});
	}

	private void StopConnection(HubConnection? managerHubConnection, HubConnection? exportHubConnection, 
		string redirectUri, TimeSpan timeout)
	{
		// Both hubs are stopped concurrently; the node is removed from the registry only if
		// neither stop throws.
		Task.Run(async () =>
		{
			Task.WaitAll(new[] { StopHubUntilDisconnected(managerHubConnection, timeout),
				StopHubUntilDisconnected(exportHubConnection, timeout) });

			await _loadBalanceNodes.RemoveNode(redirectUri);
		});
	}
}

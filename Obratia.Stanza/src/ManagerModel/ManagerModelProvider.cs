/*
 * Serves media models and playback links in one of two modes, chosen by whether the process is a
 * child worker. In a child, one ManagerModel per file (path plus open flag) is built on demand
 * under a per-file lock, disposed when it reports idle, and each load, unload and cache-count
 * change is broadcast to hub clients. In the main process, the same requests are forwarded to a
 * node picked by GetNodeForPath, and tokens received from nodes are cached per path and user.
 * Tokens the child issues itself sit in _tokens and are checked by IsValidLocalToken. An hourly
 * timer prunes both token dictionaries, and GetUriForFileAsync applies the playback path policy
 * before any node is picked or token requested.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Timers;
using Microsoft.AspNetCore.SignalR;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Dib = Obratia.Dib;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Core.DataAccess;
using Obratia.Glimpse.Core.Dto;
using Obratia.Glimpse.Core.IndexerNotifications;
using Obratia.Glimpse.Core.Models;
using Obratia.Glimpse.Core.Settings;
using Obratia.Glimpse.Locations.Aliases;
using Obratia.Stanza.AppSettings;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Settings;
using Obratia.Stanza.SignalR;

namespace Obratia.Stanza.ManagerModel;

/// <summary>
/// Most public members branch on IsChildProcess: model, probe and local-token work runs only in a
/// child, and routing and cached tokens belong to the main process.
/// </summary>
public class ManagerModelProvider : IManagerModelProviderWithLoadBalancing
{
    /// <summary>
    /// Used for both local and cached tokens; every reuse moves the expiry to five minutes from
    /// that moment.
    /// </summary>
    private static readonly TimeSpan TokenLifetime = TimeSpan.FromMinutes(5);

    private readonly ILogger<Glimpse.Core.Models.ManagerModel> _logger;
    private readonly IIndexerProgressNotificationQueue _indexerProgressNotificationQueue;
    private readonly IDataAccessFacade _dataAccessFacade;
    private readonly IOptionsMonitor<EncodeSettings> _encodeSettingsMonitor;
    private readonly IOptionsMonitor<OverlaySettings> _overlaySettings;
    private readonly IOptionsMonitor<ContainerSettings> _containerSettings;
    private readonly IPhysicalPathResolver _physicalPathResolver;
    private readonly SurroundChannelMapper _surroundChannelMapper;
    private readonly IHubContext<ManagerHub, IManagerClient> _hubContext;
    private readonly ILoadBalanceNodes _loadBalanceNodes;
    private readonly IProcessIsolationManager _localProcessManager;

    private readonly WorkersSettings _workersSettings;
    private readonly IStanzaSettingsWriter _stanzaSettingsWriter;
    private readonly AuthenticationSettings _authenticationSettings;
    /// <summary>
    /// Round-robin counter for GPU selection; it advances only when a model is given a GPU.
    /// </summary>
    private int _index;
    /// <summary>
    /// Keyed by FileIdentifier, so the same path opened with Open true and with Open false gives
    /// two separate models.
    /// </summary>
    private readonly ConcurrentDictionary<FileIdentifier, Glimpse.Core.Models.ManagerModel> _pathModel = new();
    /// <summary>
    /// One lock object per file, created lazily and discarded when that file's model goes idle.
    /// </summary>
    private readonly ConcurrentDictionary<FileIdentifier, object> _pathLock = new();
    private readonly System.Timers.Timer _cleanupTimer;
    /// <summary>
    /// Tokens this process issued itself, keyed by file path and then one entry per user. Lock the
    /// dictionary both to reach a path's list and to change it.
    /// </summary>
    private readonly Dictionary<string, List<Token>> _tokens = new();
    /// <summary>
    /// Main-process copies of tokens obtained from nodes through the hub "GetToken" call, keyed by
    /// path. DropCachedTokens and the cleanup timer remove entries.
    /// </summary>
    private readonly Dictionary<string, List<Token>> _cachedTokens = new();
    private readonly LoadBalanceSettings _loadBalanceSettings;

    public ManagerModelProvider(
        ILogger<Glimpse.Core.Models.ManagerModel> logger,
        IOptionsMonitor<EncodeSettings> encodeSettingsMonitor,
        IOptionsMonitor<OverlaySettings> overlaySettings,
        IOptionsMonitor<ContainerSettings> containerSettings,
        IPhysicalPathResolver physicalPathResolver,
        SurroundChannelMapper surroundChannelMapper,
        IIndexerProgressNotificationQueue indexerProgressNotificationQueue,
        IDataAccessFacade dataAccessFacade,
        IHubContext<ManagerHub, IManagerClient> hubContext,
        ILoadBalanceNodes loadBalanceNodes,
        LoadBalanceSettings loadBalanceSettings,
        WorkersSettings workersSettings,
        IStanzaSettingsWriter stanzaSettingsWriter,
        AuthenticationSettings authenticationSettings,
        IProcessIsolationManager localProcessManager)
    {
        _logger = logger;
        _encodeSettingsMonitor = encodeSettingsMonitor;
        _overlaySettings = overlaySettings;
        _containerSettings = containerSettings;
        _physicalPathResolver = physicalPathResolver;
        _surroundChannelMapper = surroundChannelMapper;
        _indexerProgressNotificationQueue = indexerProgressNotificationQueue;
        _dataAccessFacade = dataAccessFacade;
        _hubContext = hubContext;
        _loadBalanceNodes = loadBalanceNodes;
        _localProcessManager = localProcessManager;
        _loadBalanceSettings = loadBalanceSettings;
        _workersSettings = workersSettings;
        _stanzaSettingsWriter = stanzaSettingsWriter;
        _authenticationSettings = authenticationSettings;
        // Elapsed fires on a thread-pool thread, so CleanUpCache takes each dictionary's own lock,
        // the same lock every other reader and writer uses.
        _cleanupTimer = new System.Timers.Timer(TimeSpan.FromHours(1));
        _cleanupTimer.Elapsed += (_, _) =>
        {
            CleanUpCache(_tokens);
            CleanUpCache(_cachedTokens);
        };
        _cleanupTimer.Start();
    }

    /// <summary>
    /// Models whose Device is Gpu0 or higher count as GPU sessions. A MaxGpuSessions of 0 means no
    /// cap. With Gpu = 2 and room to spare, successive calls return Gpu0, Gpu1, Gpu0. With Gpu = 0,
    /// or once the cap is reached, default(Device) is returned.
    /// </summary>
    private Device SelectDevice(EncodeSettings encodeSettings)
    {
        Device device = default;
        var gpuCount = _pathModel.Values.Count(m => m.Device >= Device.Gpu0);
        if (encodeSettings.Gpu > 0
            && (encodeSettings.MaxGpuSessions == 0 || gpuCount < encodeSettings.MaxGpuSessions))
        {
            device = Device.Gpu0 + (_index % encodeSettings.Gpu);
            _index++;
        }

        return device;
    }

    private object GetPathLock(FileIdentifier model)
    {
        return _pathLock.GetOrAdd(model, _ => new object());
    }

    /// <summary>
    /// Keeping GetOrAdd inside the per-file lock matters because CreateNewModel has side effects:
    /// it advances the GPU counter, subscribes handlers and broadcasts AddMedia. Callers sharing
    /// the lock therefore never build two models for one file.
    /// </summary>
    public IManagerModel? GetManagerModelForFile(FileIdentifier file)
    {
        if (!_localProcessManager.IsChildProcess())
        {
            // GUI Web Applications should use GetStub
            throw new NotSupportedException();
        }

        if (string.IsNullOrWhiteSpace(file.Path))
        {
            throw new ArgumentNullException(nameof(Glimpse.Core.Models.ManagerModel.Path));
        }

        lock (GetPathLock(file))
        {
            var model = _pathModel.GetOrAdd(file, CreateNewModel);
            return model;
        }
    }

    /// <summary>
    /// In the main process the request goes to the chosen node's "GetMediaProperties" hub method
    /// with the path, a null second argument and the open flag.
    /// </summary>
    public async Task<MediaProperties?> GetManagerModelMediaProperties(FileIdentifier file)
    {
        if (_localProcessManager.IsChildProcess())
        {
            return GetLocalManagerModelMediaProperties(file);
        }

        var node = await GetNodeForPath(file.Path);
        var result = await node.Value.ManagerHubConnection.InvokeAsync<MediaProperties?>("GetMediaProperties", file.Path, null, file.Open);
        return result;
    }

    private MediaProperties? GetLocalManagerModelMediaProperties(FileIdentifier file)
    {
        if (!_localProcessManager.IsChildProcess())
        {
            // GUI Web Applications should use GetStub
            throw new NotSupportedException();
        }
        if (string.IsNullOrWhiteSpace(file.Path))
        {
            throw new ArgumentNullException(nameof(Glimpse.Core.Models.ManagerModel.Path));
        }

        lock (GetPathLock(file))
        {
            // A model that is already loaded answers directly, so no extra model is built while
            // the file is in use.
            if (_pathModel.TryGetValue(file, out var model))
            {
                var result = model.GetMediaProperties();
                return result;
            }
            else
            {
                // One-shot probe: read the properties through a transient model and dispose it.
                var tempModel = CreateNewModel(file, isGetMediaProperty: true);
                var result = tempModel.GetMediaProperties();
                tempModel.Dispose();
                return result;
            }
        }
    }

    /// <summary>
    /// The main process forwards the request to the chosen node's "GetSubtitleFormat" hub method.
    /// Only the path is passed, so the open flag plays no part in the remote answer.
    /// </summary>
    public async Task<uint> GetSubtitleFormat(FileIdentifier file)
    {
        if (_localProcessManager.IsChildProcess())
        {
            return GetLocalSubtitleFormat(file);
        }

        var node = await GetNodeForPath(file.Path);
        var result = await node.Value.ManagerHubConnection.InvokeAsync<uint>("GetSubtitleFormat", file.Path);
        return result;
    }

    private uint GetLocalSubtitleFormat(FileIdentifier file)
    {
        if (!_localProcessManager.IsChildProcess())
        {
            // GUI Web Applications should use GetStub
            throw new NotSupportedException();
        }

        // Subtitle segmentation is turned off on the TTML reader before indexing. Only the format
        // of the first subtitle stream (index 0) is read. With no subtitle streams the result is
        // Unknown.
        using var dCreatorProperties = new Dib.CProperties();
        dCreatorProperties.SetProperty(Dib.ContainerProperty.TtmlContainerReader.SubtitleSegmentation, false);
        using var dContainerReader = Dib.CContainerReader.Create(file.Path) ?? throw new CreationException();
        dContainerReader.SetProperties(dCreatorProperties).Check();
        // The finally block calls EndIndex even when BeginIndex or a property read throws. The
        // using declarations then dispose the reader and the property objects.
        try
        {
            dContainerReader.BeginIndex().Check();
            if (dContainerReader.GetSubtitleMediaCount() > 0)
            {
                using var dSubtitleProperties = dContainerReader.GetSubtitleProperties(0) ?? throw new CreationException();
                return dSubtitleProperties.GetFormat();
            }
            return Dib.SubtitleFormat.Unknown;
        }
        catch (Exception _)
        {
            throw;
        }
        finally
        {
            dContainerReader?.EndIndex();
        }
    }

    private Glimpse.Core.Models.ManagerModel? CreateNewModel(FileIdentifier file)
    {
        return CreateNewModel(file, false);
    }

    private Glimpse.Core.Models.ManagerModel? CreateNewModel(FileIdentifier file, bool isGetMediaProperty)
    {
        if (!_localProcessManager.IsChildProcess())
        {
            // GUI Web Applications should use GetStub
            throw new NotSupportedException();
        }

        // The FileIdentifier is deconstructed into its path and open flag. The flag goes to the
        // model as fileOpen.
        var (path, open) = file;
        var encodeSettings = _encodeSettingsMonitor.CurrentValue;


        var device = SelectDevice(encodeSettings);
        var glimpsePath = _physicalPathResolver.ResolvePath(path);
        var model = new Glimpse.Core.Models.ManagerModel(
            _logger,
            _physicalPathResolver,
            encodeSettings,
            _overlaySettings,
            _containerSettings.CurrentValue,
            _surroundChannelMapper,
            _indexerProgressNotificationQueue,
            device,
            _dataAccessFacade, //The logic to create Fsdata.flm needs to know if data store is mongo or sqlite. This is the cleanest way to send that information
            glimpsePath, fileOpen: open);

        model.OnIdle += Model_OnIdle;
        model.OnStatistics += Model_OnStatistics;
        // The broadcast entry always carries Open = false, whatever the file's own open flag is.
        var loadMedia = new LoadedMedia
        {
            Path = path,
            Open = false,
            Device = (int)model.Device
        };

        // The AddMedia broadcast is skipped if any active node already lists an equal LoadedMedia,
        // or if the model is only a properties probe. The broadcast is fire-and-forget, so a
        // failed send does not stop model creation.
        var isIdentical = false;
        var activeNodes = _loadBalanceNodes.GetActiveNodes();
        foreach (var node in activeNodes)
        {
            if (node.Value.LoadedMedia.Contains(loadMedia))
            {
                isIdentical = true;
            }
        }
        if (!isIdentical && !isGetMediaProperty)
        {
            _ = _hubContext.Clients.All.AddMedia(loadMedia);
        }

        return model;
    }

    /// <summary>
    /// The order here is: drop the lock object, remove and dispose the model, tell clients, then
    /// forget the path's local tokens. Earlier keys for the file then stop validating. If the model
    /// was already gone, nothing past the lock removal happens.
    /// </summary>
    private void Model_OnIdle(FileIdentifier file)
    {
        _logger.LogInformation("ManagerModel.OnIdle triggered, file: {FileName}, open: {Open}", file.Path, file.Open);
        _pathLock.Remove(file, out _);
        if (_pathModel.TryRemove(file, out var model))
        {
            model.Dispose();
            _ = _hubContext.Clients.All.RemoveMedia(file.Path);
            lock (_tokens)
            {
                _tokens.Remove(file.Path, out _);
            }
        }
    }

    /// <summary>
    /// Forwards the model's cache count to every hub client, tagged with the file's path and open
    /// flag.
    /// </summary>
    private void Model_OnStatistics(FileIdentifier file, int count)
    {
        _ = _hubContext.Clients.All.UpdateStatistics(new LoadedMedia
        {
            Path = file.Path,
            Open = file.Open,
            Cache = count
        });
    }

    /// <summary>
    /// In a child, the caller's callback (or a no-op) runs first and the data-access unload second,
    /// because multicast delegates run in subscription order. If a model is loaded, the chain goes
    /// to model.Unload and true is returned. If not, the chain runs at once and false is returned.
    /// The main process drops its cached tokens and asks every worker to unload in the background,
    /// returning true without waiting.
    /// </summary>
    public bool TryUnloadFile(FileIdentifier file, Action<FileIdentifier>? unloaded = null)
    {
        if (_localProcessManager.IsChildProcess())
        {
            unloaded ??= DoNothing;
            unloaded += _ => _dataAccessFacade.UnloadFile(file.Path);
            if (_pathModel.TryGetValue(file, out var model))
            {
                model.Unload(unloaded);
                _ = _hubContext.Clients.All.RemoveMedia(file.Path);
                return true;
            }

            unloaded(file);
            return false;
        }

        DropCachedTokens(file.Path);
        try
        {
            _ = Task.Run(async () =>
            {
                await _hubContext.Clients.All.UnloadFileFromWorker(file.Path);
            });
            return true;
        }
        catch (Exception _)
        {
            return false;
        }
    }

    /// <summary>
    /// After this call, the next GetCachedToken for the path asks the node again instead of reusing
    /// a cached key.
    /// </summary>
    public void DropCachedTokens(string path)
    {
        lock (_cachedTokens)
        {
            _cachedTokens.Remove(path, out _);
        }
    }

    private static void DoNothing<T>(T _)
    {
        // silent no-op
    }

    /// <summary>
    /// Keys on a ConcurrentDictionary is a snapshot, so Model_OnIdle can remove entries while this
    /// loop runs.
    /// </summary>
    public void Dispose()
    {
        foreach (var file in _pathModel.Keys)
        {
            Model_OnIdle(file);
        }
    }

    /// <summary>
    /// Expired entries for the path are pruned first. A live token for the same user is reused with
    /// a sliding expiry: cached at minute 0, used at minute 3, it now lasts until minute 8.
    /// Otherwise the node is asked through the hub. That call sits outside any lock because await
    /// cannot be used inside a lock block.
    /// </summary>
    private async Task<string> GetCachedToken(string filePath, string user, KeyValuePair<string, ActiveNode> node)
    {
        List<Token>? userTokens;
        lock (_cachedTokens)
        {
            if (_cachedTokens.TryGetValue(filePath, out userTokens))
            {
                userTokens.RemoveAll(t => DateTime.Now > t.Expiration);
                var token = userTokens.FirstOrDefault(t => t.User == user);
                if (token != null)
                {
                    token.Refresh(DateTime.Now.Add(TokenLifetime));
                    return token.Key;
                }
            }
        }
        // The node's reply is stored with an expiry computed here, not by the node, so the cached
        // copy can outlive or underlive the node's own token.
        var remoteToken = await node.Value.ManagerHubConnection.InvokeAsync<string>("GetToken", filePath, user);
        lock (_cachedTokens)
        {
            if (!_cachedTokens.TryGetValue(filePath, out userTokens))
            {
                userTokens = new List<Token>();
                _cachedTokens.Add(filePath, userTokens);
            }
        }
        // The list is changed under the dictionary lock, the same one CleanUpCache holds.
        lock (_cachedTokens)
        {
            userTokens.Add(new Token(remoteToken, user, DateTime.Now.Add(TokenLifetime)));
        }
        return remoteToken;
    }

    /// <summary>
    /// The node key is the base URI and the token becomes a path segment, so token "0A1B2C3D4E5F"
    /// gives "/link0A1B2C3D4E5F/".
    /// </summary>
    private async Task<Uri> GetUri(string filePath, string user)
    {
        var node = await GetNodeForPath(filePath);
        var token = await GetCachedToken(filePath, user, node);

        return new UriBuilder(node.Key)
        {
            Path = $"/link{token}/"
        }.Uri;
    }

    /// <summary>
    /// Selects the node to process the file, load balancing the file processes across different nodes
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns></returns>
    private async Task<KeyValuePair<string, ActiveNode>> GetNodeForPath(string filePath)
    {
        // A child has no balancing to do and takes the process manager's next active node.
        if (_localProcessManager.IsChildProcess())
        {
            return _localProcessManager.GetNextActiveNode();
        }

        // Waits until the process manager reports ready before reading its node state.
        await _localProcessManager.WaitForReady(30000);

        // Find all process URIs that are managed by our load balancer
        var workers = _loadBalanceNodes.GetActiveNodes().Where(node => _localProcessManager.IsActiveNode(node.Key));

        // Use main as a last resort. It has the least resources dedicated to it.

        if (_loadBalanceSettings.Role == LoadBalanceSettings.RoleType.Worker)
        {
            // Worker-role processes never route back to the main node's redirect URI.
            workers = workers.Where(node => node.Key != _loadBalanceSettings.MainNode.RedirectUri);
        }

        // An empty list is only logged. The code still falls through to the local fallback further
        // down.
        if (workers.Count() == 0)
        {
            _logger.LogWarning("No active nodes to delegate playback of {path}", filePath);
        }

        // Try to direct the user to the media that's already open
        foreach (var loadedNode in workers)
        {
            // Reusing a node that already has the path loaded (not open) keeps one model per file
            // and avoids a second load on another node.
            if (loadedNode.Value.LoadedMedia.Any(l => l.Path == filePath && !l.Open))
            {
                return loadedNode;
            }
        }

        // Local files, and paths whose resolution throws, always stay on this machine.
        if (IsLocalFile(filePath))
        {
            _logger.LogDebug("{path} is local media; won't delegate", filePath);
            return _localProcessManager.GetNextActiveNode();
        }

        // Try to pick a node with the least amount of open media
        var loadedMedia = GetLoadedMedia();

        // No remote nodes; direct playback to main node
        if (_workersSettings.MaxCount == 0)
        {
            // With MaxCount 0, loopback nodes are removed, leaving only nodes at non-loopback
            // addresses.
            workers = workers.Where(node => !IsLocalhost(node.Key));
        }
        var orderBy = workers.OrderBy(n => n.Value.LoadedMedia.Count);
        var activeNode = orderBy.FirstOrDefault();

        // FirstOrDefault on an empty sequence yields a default pair whose Value is null, which
        // routes the request locally.
        if (activeNode.Value is null)
        {
            return _localProcessManager.GetNextActiveNode();
        }

        // Say the least loaded node holds 3 items and local workers hold 2 in total. Since 3 > 2
        // and MaxCount > 0, the next local node is preferred if there is one.
        if (activeNode.Value.LoadedMedia.Count > loadedMedia.Length && _workersSettings.MaxCount > 0)
        {
            // The most idle node already started playing something else. 
            // In this case, we'll use the node with less load, also considering the main node load.
            // Id count of active node media is not the least, then especially we need to spawn the new 
            // child process here in the main node, because its load is now minimal.
            var activeMainNode = _localProcessManager.GetNextActiveNode();
            if (activeMainNode.Value is not null)
            {
                _logger.LogDebug("This node least loaded, won't delegate");
                return activeMainNode;
            }
        }
        if (!IsLocalhost(activeNode.Key))
        {
            _logger.LogInformation("Delegate {path} to {node}", filePath, activeNode.Key);
        }

        return activeNode;
    }

    /// <summary>
    /// new Uri throws on a string that is not an absolute URI, so node keys are expected to be
    /// absolute.
    /// </summary>
    private bool IsLocalhost(string uri)
    {
        return new Uri(uri).IsLoopback;
    }

    private bool IsLocalFile(string filePath)
    {
        try
        {
            var glimpsePath = _physicalPathResolver.ResolvePath(filePath);
            return glimpsePath is LocalPath;
        }
        catch (Exception _)
        {
            return true;
        }
    }

    /// <summary>
    /// A null result means the policy refused the path; no node is picked and no token is
    /// requested.
    /// </summary>
    public async Task<Uri?> GetUriForFileAsync(string filePath, string user) 
    {
        // Refuse to mint a playback/export URI for anything the
        // playback path policy does not allow.
        if (!IsPlaybackPathAllowed(filePath))
        {
            _logger.LogWarning("Refusing playback of {path}: not permitted by the playback path policy", filePath);
            return null;
        }

        var uri = await GetUri(filePath, user);
        return uri;
    }

    /// <summary>
    /// Returns true if the requested media path may be opened for playback:
    ///
    ///   - Network paths: only paths under a configured network alias are playable.
    ///   - Local paths: application media assets are always playable. In open mode
    ///     the open-mode path policy decides against the configured local roots;
    ///     otherwise only paths under a physical alias are playable.
    ///   - Any other kind of path is playable.
    /// </summary>
    private bool IsPlaybackPathAllowed(string? filePath)
    {
        if (string.IsNullOrWhiteSpace(filePath))
        {
            return false;
        }

        try
        {
            var glimpsePath = _physicalPathResolver.ResolvePath(filePath);
            // A resolver that returns null makes the path unplayable.
            if (glimpsePath is null)
            {
                return false;
            }

            // Network paths are only playable under a configured network alias.
            if (glimpsePath is NetworkPath)
            {
                return PlaybackPathContainment.IsWithinAnyRoot(glimpsePath.Path, GetAliasRoots(networkAliases: true));
            }

            if (glimpsePath is not LocalPath)
            {
                return true;
            }

            var candidate = glimpsePath.Path;
            if (string.IsNullOrWhiteSpace(candidate))
            {
                return false;
            }

            if (ApplicationMediaAssets.IsApplicationMediaAsset(candidate))
            {
                return true;
            }

            // Without authentication, the open-mode policy decides, checking against physical
            // alias roots plus the usable export locations.
            if (_authenticationSettings.Type == AuthenticationType.None)
            {
                return OpenModePathPolicy.IsAllowedInOpenMode(candidate, GetConfiguredLocalRoots());
            }

            return PlaybackPathContainment.IsWithinAnyRoot(candidate, GetAliasRoots(networkAliases: false));
        }
        catch (Exception ex)
        {
            // Fail closed: an unresolvable request is not playable.
            _logger.LogWarning(ex, "Could not evaluate playback path policy for {path}; refusing", filePath);
            return false;
        }
    }

    /// <summary>
    /// Local roots an open-mode client may legitimately present: the path of
    /// every physical alias plus the configured local export locations.
    /// </summary>
    private IEnumerable<string> GetConfiguredLocalRoots()
    {
        // Lazy sequence: the alias and export settings are read each time it is enumerated.
        foreach (var root in GetAliasRoots(networkAliases: false))
        {
            yield return root;
        }

        foreach (var export in _stanzaSettingsWriter.GetEncryptedExportLocations())
        {
            // An export location is skipped when it is null, a UNC path, has the workflow flag
            // set, or has no path.
            if (export is null || export.IsUncPath || export.IsVantageWorkflow || string.IsNullOrWhiteSpace(export.Path))
            {
                continue;
            }

            yield return export.Path;
        }
    }

    /// <summary>
    /// Keeps only aliases of the requested kind, network or physical, and skips those with blank
    /// paths.
    /// </summary>
    private IEnumerable<string> GetAliasRoots(bool networkAliases)
    {
        foreach (var alias in _stanzaSettingsWriter.GetAliases())
        {
            var aliasPath = networkAliases
                ? (alias as NetworkAlias)?.Path
                : (alias as PhysicalAlias)?.Path;
            if (!string.IsNullOrWhiteSpace(aliasPath))
            {
                yield return aliasPath;
            }
        }
    }

    /// <summary>
    /// A node counts as remote when its key matches no connected local node. Each result gets its
    /// own copy of that node's media list.
    /// </summary>
    public ICollection<RemoteMedia> GetRemoteMedia()
    {
        var remoteMedia = new List<RemoteMedia>();

        // Exclude the local worker processes from the remote results.
        var activeNodes = _loadBalanceNodes.GetActiveNodes();
        var localWorkers = _localProcessManager.GetConnectedLocalNodes();
        var remoteActiveNodes = activeNodes.Where(node => !localWorkers.Any(lw => lw.Key == node.Key));
        foreach (var node in remoteActiveNodes)
        {
            remoteMedia.Add(new RemoteMedia(node.Key, [.. node.Value.LoadedMedia]));
        }

        return remoteMedia;
    }

    /// <summary>
    /// A child reports its own models, with device. The main process reports the combined media of
    /// its local workers, which GetNodeForPath uses as the local load.
    /// </summary>
    public LoadedMedia[] GetLoadedMedia()
    {
        // NOTE: The child instance doesn't load balance media so there might not be a best remote option
        if (_localProcessManager.IsChildProcess())
        {
            lock (this)
            {
                return [.. _pathModel.Select(m => new LoadedMedia
                {
                    Path = m.Key.Path,
                    Open = m.Key.Open,
                    Device = (int)m.Value.Device,

                })];
            }
        }

        // Collect the media loaded by the local worker processes.
        var activeNodes = _loadBalanceNodes.GetActiveNodes();
        var localWorkers = _localProcessManager.GetConnectedLocalNodes();
        var localActiveNodes = activeNodes.Where(node => localWorkers.Any(lw => lw.Key == node.Key));
        List<LoadedMedia> loadedMedia = [];
        foreach (var node in localActiveNodes)
        {
            loadedMedia.AddRange(node.Value.LoadedMedia);
        }
        return [.. loadedMedia];

    }

    public async Task<string?> GetToken(string path, string user)
    {
        if (_localProcessManager.IsChildProcess())
        {
            // In a child, asking for a token loads the file's model if needed. A model with no
            // tokens yet is created here.
            var model = GetManagerModelForFile(new FileIdentifier(path, false));
            if (model != null)
            {
                // Flush idle timer w/o locking ModelHost
                model.ResetIdleTimer();
                return GetLocalToken(path, user, DateTime.Now.Add(TokenLifetime));
            }
            return null;
        }
        else
        {
            var node = await GetNodeForPath(path);
            var token = await GetCachedToken(path, user, node);
            return token;
        }
    }

    /// <summary>
    /// Whether this process issued the key for the path and it has not expired.
    /// </summary>
    public bool IsValidLocalToken(string path, string key)
    {
        List<Token>? userTokens;
        lock (_tokens)
        {
            if (string.IsNullOrEmpty(path) || !_tokens.TryGetValue(path, out userTokens))
            {
                return false;
            }
        }

        lock (_tokens)
        {
            return userTokens.Any(token => token.Key == key && DateTime.Now <= token.Expiration);
        }
    }

    /// <summary>
    /// Each user has at most one token per path. An existing entry for the user is reused and given
    /// the new expiration, whether or not it had lapsed.
    /// </summary>
    public string GetLocalToken(string path, string user, DateTime expiration)
    {
        List<Token>? userTokens;
        lock (_tokens)
        {
            if (_tokens.TryGetValue(path, out userTokens))
            {
                var exitingToken = userTokens.FirstOrDefault(token => token.User == user);
                if (exitingToken != null)
                {
                    exitingToken.Refresh(expiration);
                    return exitingToken.Key;
                }
            }
            else
            {
                userTokens = new List<Token>();
                _tokens.Add(path, userTokens);
            }
        }
        // The key is the first six bytes of a new GUID as uppercase hex, twelve characters, for
        // example bytes 0A 1B ... giving "0A1B...".
        var bytes = Guid.NewGuid().ToByteArray();

        var builder = new StringBuilder(12);
        for (var i = 0; i < 6; i++)
        {
            builder.AppendFormat("{0:X2}", bytes[i]);
        }

        var token = builder.ToString();
        lock (_tokens)
        {
            // Expired tokens for the path are pruned before the new token is added, so the list
            // does not grow with lapsed users.
            userTokens.RemoveAll(token => DateTime.Now > token.Expiration);
            userTokens.Add(new Token(token, user, expiration));
        }

        return token;
    }

    private void CleanUpCache(Dictionary<string, List<Token>> cache)
    {
        lock (cache)
        {
            // First, expired tokens are removed from every list. Then paths whose list is null or
            // now empty are dropped. ToList takes a snapshot, so removing from the dictionary
            // inside the loop is allowed.
            var removedTokensCount = cache.Sum(path => path.Value?.RemoveAll(token => DateTime.Now > token.Expiration));
            var cleanedPathKeys = 0;

            foreach (var path in cache.ToList())
            {
                if (path.Value is not null && path.Value?.Count != 0)
                {
                    continue;
                }
                if (cache.Remove(path.Key, out var _))
                {
                    cleanedPathKeys++;
                }
            }
        }
    }

    /// <summary>
    /// Passes through the statistics from the load-balance node registry.
    /// </summary>
    public LoadBalanceStats UpdateActiveWorkers()
    {
        return _loadBalanceNodes.GetWorkersStats();
    }
}

/*
 * Serves the manager view over SignalR, replaying current system state to each new connection and
 * forwarding media and load-balancing queries to the manager model provider. A new caller receives
 * location aliases and export locations with their timestamps, then each locally loaded media
 * item, then each addressed remote host with its items, and finally session statistics. Unload
 * operations resolve a user authenticator from a fresh DI scope and require the ManageSystem
 * permission. Media property lookups join sidecar audio paths onto the main path and turn failures
 * into an error-only result instead of throwing.
 */
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Core.Dto;
using Obratia.Stanza.AppSettings;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.ManagerModel;
using Obratia.Stanza.Sessions;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.SignalR
{
    public class ManagerHub : Hub<IManagerClient>
    {
        private readonly IManagerModelProviderWithLoadBalancing _managerModelProvider;
        private readonly ISessionManager _sessionManager;
        private readonly LoadBalanceSettings _loadBalanceSettings;
        private readonly IStanzaSettingsWriter _stanzaSettingsWriter;
        private readonly IServiceProvider _serviceProvider;

        public ManagerHub(IManagerModelProviderWithLoadBalancing managerModelProvider, ISessionManager sessionManager, LoadBalanceSettings loadBalanceSettings, IStanzaSettingsWriter stanzaSettingsWriter, IServiceProvider serviceProvider)
        {
            _managerModelProvider = managerModelProvider;
            _sessionManager = sessionManager;
            _loadBalanceSettings = loadBalanceSettings;
            _stanzaSettingsWriter = stanzaSettingsWriter;
            _serviceProvider = serviceProvider;
        }

        public override async Task OnConnectedAsync()
        {
            await Clients.Caller.UpdateLocationAliases(_stanzaSettingsWriter.GetLocationAliasesTimestamp(), _stanzaSettingsWriter.GetAliasesWrapped());
            await Clients.Caller.UpdateExportLocations(_stanzaSettingsWriter.GetExportLocationsTimestamp(), _stanzaSettingsWriter.GetEncryptedExportLocations());

            foreach (var loadedMedia in GetLoadedMedia())
                await Clients.Caller.AddMedia(loadedMedia);

            foreach (var remoteMedia in GetRemoteMedia())
            {
                // Remote entries without an address are skipped, because both Connect and
                // AddRemoteMedia are keyed by that address. Connect is sent before that host's
                // media items.
                if (remoteMedia.Address == null) continue;
                await Clients.Caller.Connect(remoteMedia.Address);
                foreach (var loadedMedia in remoteMedia.LoadedMedia)
                    await Clients.Caller.AddRemoteMedia(remoteMedia.Address, loadedMedia);
            }

            await Clients.Caller.UpdateSessionStats(_sessionManager.CurrentSummary);
            await base.OnConnectedAsync();
        }

        public ICollection<RemoteMedia> GetRemoteMedia() => _managerModelProvider.GetRemoteMedia();
        public LoadedMedia[] GetLoadedMedia() => _managerModelProvider.GetLoadedMedia();
        public Result Unload(string filePath)
        {
            // A scope is created per call so the authenticator is resolved as a scoped service and
            // disposed when the method returns.
            using var scope = _serviceProvider.CreateScope();
            var userAuthenticator = scope.ServiceProvider.GetRequiredService<IUserAuthenticator>();
            if (!userAuthenticator.CanPerformAction(ActionType.ManageSystem))
                return new NotAuthorized();

            // The value returned by TryUnloadFile is not inspected. Once the permission check
            // passes, the method reports Success.
            _managerModelProvider.TryUnloadFile(new FileIdentifier(filePath, false));

            return new Success();
        }

        public void UnloadFromWorkers(string filePath)
        {
            using var scope = _serviceProvider.CreateScope();
            var userAuthenticator = scope.ServiceProvider.GetRequiredService<IUserAuthenticator>();
            if (!userAuthenticator.CanPerformAction(ActionType.ManageSystem))
                return;

            // Broadcasts to every client of this hub, not just the caller. An unauthorized call
            // returns without any message to the caller.
            Clients.All.UnloadFileFromWorker(filePath);
        }

        public async Task<string> GetToken(string filePath, string? user = null) =>
            await _managerModelProvider.GetToken(
                filePath,
                user);

        public async Task<uint> GetSubtitleFormat(string path) =>
            await _managerModelProvider.GetSubtitleFormat(new FileIdentifier(path, false));

        public async Task<MediaProperties> GetMediaProperties(string path, string[]? sidecarAudioPaths, bool open = false) 
        {
            // Sidecars are appended with '|' only when the array is non-empty and its first entry
            // is not blank. For example, path "a.mp4" with ["b.wav","c.wav"] becomes
            // "a.mp4|b.wav|c.wav", while null, [] or [""] leave "a.mp4". Entries after the first
            // are not checked.
            string joinedPath = sidecarAudioPaths == null || sidecarAudioPaths.Length == 0 || string.IsNullOrWhiteSpace(sidecarAudioPaths[0])
                ? path 
                : string.Join('|', new List<string>{ path }.Concat(sidecarAudioPaths));

            try
            {
                var mediaProperties = await _managerModelProvider.GetManagerModelMediaProperties(new FileIdentifier(joinedPath, open));
                return mediaProperties;
            }
            catch (Exception e)
            {
                // Any exception from the provider becomes a result with empty audio and item lists
                // and a single Error item holding the message and stack trace, so the client
                // always receives a MediaProperties value.
                return new MediaProperties(new List<AudioInformation>(), new List<Item[]>(), new List<Item[]>(), new List<Item[]>(), new[] { new Item("Error", e.Message, e.StackTrace, null) });
            }
        }

        public LoadBalanceStats UpdateActiveWorkers() => _managerModelProvider.UpdateActiveWorkers();
    }
}

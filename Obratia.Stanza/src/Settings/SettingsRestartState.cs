/*
 * Publishes whether a restart is needed to settings clients. The constructor reads the starting
 * settings from the options monitor and configuration. It then feeds each value from the settings
 * writer's stream into one RestartRequiredState and keeps only changes in the combined flag. Each
 * change is stored in RestartRequired and pushed to both hubs, one send at a time. Dispose ends
 * that subscription.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Obratia.Glimpse.SignalR;
using Obratia.Stanza.AppSettings;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.SignalR;

namespace Obratia.Stanza.Settings
{
    public class SettingsRestartState : ISettingsRestartState, IDisposable
    {
        private readonly IHubContext<SettingsHub, ISettingsClient> _settingsHub;
        private readonly IHubContext<WorkerSettingsHub, ISettingsClient> _workerSettingsHub;
        private readonly IDisposable _settingsChanges;

        public bool RestartRequired { get; private set; }

        public SettingsRestartState(IOptionsMonitor<LoadBalanceSettings> loadBalanceSettingsMonitor, IConfiguration configuration, IAppsettingsWriter appSettingsWriter,
            IHubContext<SettingsHub, ISettingsClient> settingsHub, IHubContext<WorkerSettingsHub, ISettingsClient> workerSettingsHub, ILogger<SettingsRestartState> logger)
        {
            var startingLoadBalanceSettings = loadBalanceSettingsMonitor.CurrentValue;
            // A missing Authentication section gives null here, and the state then starts from
            // AuthenticationType.None.
            var startingAuthentication = configuration.GetSection("Authentication").Get<AuthenticationSettings>();
            var startingOpenIdConnect = configuration.GetSection("OpenIdConnect").Get<OpenIdConnectSettings>();
            _settingsHub = settingsHub;
            _workerSettingsHub = workerSettingsHub;
            // Scan reuses the one seeded RestartRequiredState and mutates it for each value.
            // DistinctUntilChanged then lets through only true/false transitions, so repeated
            // edits that keep the same flag send nothing.
            _settingsChanges = appSettingsWriter.SettingsStates.Scan(new RestartRequiredState(startingLoadBalanceSettings, startingAuthentication?.Type ?? AuthenticationType.None, startingOpenIdConnect), (state, newSettingsValue) =>
                {
                    state.CalculateRestartStates(newSettingsValue);
                    return state;
                })
                .Select(state => state.RestartRequired)
                .DistinctUntilChanged()
                .Select(restartRequired =>
                {
                    // Set before the send so that UpdateRestartRequired reads the new value.
                    RestartRequired = restartRequired;
                    // Send failures are logged and turned into an empty result, so the pipeline
                    // keeps running. Concat waits for each send to finish before starting the
                    // next, which keeps notifications in order.
                    return Observable.FromAsync(UpdateRestartRequired).Catch((Exception ex) =>
                    {
                        NotificationsErrors.LogSendException(logger, ex, nameof(ISettingsClient.IsRestartNeeded), new { restartRequired });
                        return Observable.Empty<System.Reactive.Unit>();
                    });
                })
                .Concat()
                .Subscribe();
        }

        public async Task UpdateRestartRequired()
        {
            // Both hubs target the "SettingsObservers" group. The worker hub is sent to only after
            // the main hub's send completes, and not at all if that send throws.
            await _settingsHub.Clients.Group("SettingsObservers").IsRestartNeeded(RestartRequired);
            await _workerSettingsHub.Clients.Group("SettingsObservers").IsRestartNeeded(RestartRequired);
        }

        public void Dispose()
        {
            _settingsChanges.Dispose();
        }
    }
}

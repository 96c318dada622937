/*
 * Pushes each SessionStat the session manager publishes to the watchers group on the sessions hub
 * and to every client of the manager hub. StartAsync subscribes and StopAsync disposes that
 * subscription, so sends happen only between the two.
 */
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Obratia.Glimpse.SignalR;
using Obratia.Stanza.SignalR;

namespace Obratia.Stanza.Sessions;

/// <summary>
/// Sends every new sessions summary to the sessions hub's watchers and to the manager hub's clients
/// (the worker nodes).
/// </summary>
public class SessionWatchersNotifications(
    ISessionManager sessionManager,
    IHubContext<SessionsHub, ISessionsClient> sessionsHub,
    IHubContext<ManagerHub, IManagerClient> managerHub,
    ILogger<SessionWatchersNotifications> logger) : IHostedService
{
    private IDisposable? _subscription;

    public Task StartAsync(CancellationToken cancellationToken)
    {
        // Each stat starts a send that is not awaited, so the publisher is not held up by slow
        // clients. Notify catches its own errors, so nothing escapes from the discarded task.
        _subscription = sessionManager.Sessions.Subscribe(stat => _ = Notify(stat));
        return Task.CompletedTask;
    }

    private async Task Notify(SessionStat stat)
    {
        try
        {
            // Both sends share one try: if the watchers send throws, the manager hub is not
            // updated for that stat, and the log names ActiveSessionStatsChanged either way.
            await sessionsHub.Clients.Group(SessionsHub.SessionStatsWatchers).ActiveSessionStatsChanged(stat);
            await managerHub.Clients.All.UpdateSessionStats(stat);
        }
        catch (Exception ex)
        {
            NotificationsErrors.LogSendException(logger, ex, nameof(ISessionsClient.ActiveSessionStatsChanged), new { stat.ActiveSessions });
        }
    }

    public Task StopAsync(CancellationToken cancellationToken)
    {
        _subscription?.Dispose();
        return Task.CompletedTask;
    }
}

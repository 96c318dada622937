/*
 * This hub joins every connection to a shared watchers group and asks the session manager to
 * refresh its session limit on connect. It lets callers with the ManageSessions permission remove
 * another connection's session. The evicted connection is then told through the project hub rather
 * than this one.
 */
using Microsoft.AspNetCore.SignalR;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Sessions;

namespace Obratia.Stanza.SignalR;

public class SessionsHub(
    IUserAuthenticator userAuthenticator,
    ISessionManager sessionManager,
    IHubContext<ProjectHub, IUpdatesClient> projectsHubContext
) : Hub<ISessionsClient>
{
    /// <summary>
    /// This is public so that code outside this hub can address the same group.
    /// </summary>
    public const string SessionStatsWatchers = "SessionStatsWatchers";

    private readonly IUserAuthenticator _userAuthenticator = userAuthenticator;
    private readonly ISessionManager _sessionManager = sessionManager;
    private readonly IHubContext<ProjectHub, IUpdatesClient> _projectsHubContext = projectsHubContext;

    public override async Task OnConnectedAsync()
    {
        await Groups.AddToGroupAsync(Context.ConnectionId, SessionStatsWatchers);
        // This is synchronous and not awaited, so connecting does not wait on any session work.
        UpdateSessionsStats();
    }

    private void UpdateSessionsStats()
    {
        _sessionManager.TryUpdateSessionLimit();
    }

    public async Task<Result> CloseSession(string connectionId, Guid projectId)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.ManageSessions))
        {
            return new NotAuthorized();
        }

        var isSessionRemoved = await _sessionManager.AdminRemoveSessionAsync(connectionId, projectId.ToString());
        // The client is notified whether or not the removal succeeded, using the project hub's
        // connection identifier.
        await _projectsHubContext.Clients.Client(connectionId).DisconnectedByAdmin(projectId);

        return isSessionRemoved;
    }
}

/*
 * Declares session bookkeeping: adding sessions, and removing them by key, by IP and connection,
 * or by admin request, with each change returning a Result.
 */
namespace Obratia.Stanza.Sessions;

public interface ISessionManager
{

    IEnumerable<Session> GetActiveSessions();

    /// <summary>
    /// An observable stream of SessionStat values, with CurrentSummary giving the latest one.
    /// </summary>
    IObservable<SessionStat> Sessions { get; }

    SessionStat CurrentSummary { get; }

    Task<Result> AddSessionAsync(Session session);

    Task<Result> RemoveSessionAsync(string sessionKey);

    Task<Result> RemoveAllSessionForConnectionAsync(string ip, string connectionId);

    Task<Result> AdminRemoveSessionAsync(string connectionId, string projectId);

    void TryUpdateSessionLimit();
}
